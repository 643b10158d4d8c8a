/*
 * Handles customs declarations in the expcs table together with their commercial contracts, trend
 * messages, users and a stored rule text, all through one CallService instance. A new declaration
 * starts in InsertRow, which reads an empty result from expcs so that the row has the table's own
 * columns, then fills keys and default flags. SaveData then passes the edited table to SaveSql and
 * runs the result with ExcStr. The Public* methods repeat the same new-row, save and delete steps
 * for any table and key column the caller names. The list queries add a where clause built by the
 * caller to fixed select texts, and the status methods parse ids to long before building their
 * SQL.
 */
using System;
using System.Data;
using GlobaVariable;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace customs_bll
{
    public class CsLogic
    {
        /// <summary>
        /// Created in the constructor and shared by every method of the instance.
        /// </summary>
        private CallService Op ;
        public CsLogic() { this.Op = new CallService(); }
        //生成单号
        public string GetCsNo(string arg_type)
        {
            // Only the exact text 出口 selects the EXPCS number series; anything else, null
            // included, falls through to IMPCS.
            if (arg_type == "出口")
            { return Op.GetBillNo("EXPCS"); }

            return Op.GetBillNo("IMPCS");
        }
        //插入空行,并收获插入
        public DataSet InsertRow(string arg_type )
        {
            // The where 1=2 filter returns no rows but keeps the expcs columns, so NewRow gets
            // exactly the table's schema and SaveSql later sees matching column names.
            DataSet re_set = Op.GetDs("select * from expcs where 1=2");
            DataRow re_row = re_set.Tables[0].NewRow();
            // The key is issued before saving, so detail rows and the later save can use expcsid
            // at once.
            re_row["expcsid"] = Op.GetTableId("EXPCS");
            re_row["creater"] = Var.Userid;
            re_row["dump1"] = "0";
            // expcsno starts as the placeholder 新单 until a real number is set, and csstatus and
            // the four is* flags all start at 0.
            re_row["expcsno"] = "新单";
            re_row["serverstatus"] = "1";
            re_row["dump2"] = "无";
            re_row["expdate"] = "待定";
            re_row["csstatus"] = 0;
            re_row["isaudit"] = 0;
            re_row["isdeleted"] = 0;
            re_row["iseditable"] = 0;
            re_row["isprinted"] = 0;
            // Both stamps come from the local clock, not the server. createdate is a 14-digit
            // yyyyMMddHHmmss string, so sorting it as text, as RetrieveRowList does, also sorts by
            // time.
            re_row["createtime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            re_row["createdate"] = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            re_set.Tables[0].Rows.Add(re_row);
            return re_set;
        }
        //查询列表
        public DataTable RetrieveRowList(string arg_type, string arg_where)
        {
            // arg_where is inserted as the whole condition, so it must be a complete boolean
            // expression. An empty value leaves nothing after where and the query fails.
            string sql_str = @"select expcsid,departureport,destinationport,expcsno,expdate,Departure,Destination 
                               from expcs where "
                             + arg_where
                             + @" order by createdate desc";
            return Op.GetDt(sql_str);
        }
        /// <summary>
        /// 报关单审核魔板列表查询
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable AuditRowList(string arg_where)
        {
            // Fixed filters keep undeleted rows with serverstatus 1 and csstatus 2 or 3. The
            // caller's condition goes into {0}, and {1}, used twice, keeps only rows where the
            // current user is the departure or destination staff.
            string sql_str = @"select expcsid,departureport,destinationport,expcsno,expdate,Departure,Destination 
                               from expcs where isdeleted=0 and serverstatus=1 and csstatus in (2,3) and  "
                             + "{0}  and (departurestaffid={1} or destinationstaffid={1})"
                             + @" order by createdate desc";
            // arg_where is passed as a Format argument rather than placed in the template, so any
            // braces inside it are copied unchanged.
            sql_str = string.Format(sql_str, arg_where, Var.Userid);
            return Op.GetDt(sql_str);
        }
        /// <summary>
        /// 报关单审核魔板列表查询
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable ValidRowList(string arg_where)
        {
            // The left outer join keeps declarations that have no contract, and distinct removes
            // the repeats that appear when one declaration has several contract rows. Unlike
            // AuditRowList there is no isdeleted or staff filter, and rows sort by expdate.
            string sql_str = @"select distinct expcs.expcsid,expcs.departureport,expcs.destinationport,expcs.expcsno,expcs.expdate,expcs.Departure,expcs.Destination 
                               from expcs left outer join comcontract on expcs.expcsid=comcontract.expcsid
                               where  expcs.serverstatus=1 and expcs.csstatus in (2,3) and  "
                             + "{0}"
                             + @" order by expcs.expdate desc";
            sql_str = string.Format(sql_str, arg_where);
            return Op.GetDt(sql_str);
        }
        /// <summary>
        /// 进出口报关单列表查询
        /// </summary>
        /// <returns></returns>
        public DataTable RetrieveRowList()
        {
            // The 1=2 filter returns an empty table that still carries every expcs column, for
            // example to bind a grid before any search.
            return Op.GetDt("select * from expcs where 1=2");
        }
        //检出一行
        public DataSet RetrieveRow(long arg_customid)
        {
            string sql_str = " select * from expcs where expcsid=" + arg_customid.ToString();

            DataSet re_set = new DataSet();
            // Copy detaches the result so it can be added to the new DataSet; a table that already
            // belongs to another DataSet would make Tables.Add throw.
            DataTable re_table = Op.GetDt(sql_str).Copy();
            re_set.Tables.Add(re_table);
            return re_set;
        }
        //删除行
        public void DeleRowList(long arg_tableid)
        {
            string ln_sql_str = "delete from expcs where expcsid=" + arg_tableid.ToString();

            Op.ExecuteSql(ln_sql_str);
        }
        //保存数据
        public int SaveData(DataSet arg_set)
        {
            int result = 0;
            string sql_str = "";
            // An empty string from SaveSql means there is nothing to write, so 0 is returned
            // without calling ExcStr.
            sql_str = Op.SaveSql(arg_set.Tables[0], "expcs", "expcsid");
            if (sql_str != "")
            {result = Op.ExcStr(sql_str);}
            return result;
        }
        /// <summary>
        /// 执行sql查询
        /// </summary>
        /// <param name="arg_select"></param>
        /// <returns></returns>
        public DataSet PublicRetrieve(string arg_select)
        {
            DataSet re_set = new DataSet();
            // Runs the caller's full select text as given and wraps a detached copy of the result
            // in a new DataSet.
            DataTable re_table = Op.GetDt(arg_select).Copy();
            re_set.Tables.Add(re_table);
            return re_set;
        }
        /// <summary>
        /// 在分部里插入新行
        /// </summary>
        /// <param name="arg_table"></param>
        /// <returns></returns>
        public int PublicInsertRow(DataTable arg_table, string tablename, string keyname, int index, int rowcount)
        {
            int re = 0;
            DataRow re_row = arg_table.NewRow();
            // The key column and table name come from the caller, so this works for any table
            // whose key GetTableId can issue; the table must also have a serverstatus column.
            re_row[keyname] = Op.GetTableId(tablename);
            re_row["serverstatus"] = "1";

            // With rowcount 0 the row goes to position 0. Otherwise it goes after index: index 2
            // with rowcount 5 puts it at 3, between the old rows 2 and 3. A position past the end
            // makes InsertAt append the row.
            if (rowcount == 0)
            { re = 0; }
            else
            { re = index + 1; }
            arg_table.Rows.InsertAt(re_row, re);
            return re;
        }
        /// <summary>
        /// 在商业合同里追加新行
        /// </summary>
        /// <param name="arg_dgv"></param>
        /// <param name="arg_table"></param>
        /// <param name="arg_bool"></param>
        /// <returns></returns>
        public DataRow PublicAddRow(DataGridView arg_dgv, DataTable arg_table, string tablename, string keyname, bool arg_bool)
        {
            int row_cout = arg_dgv.Rows.Count;

            DataRow re_row = arg_table.NewRow();
            re_row[keyname] = Op.GetTableId(tablename);
            re_row["serverstatus"] = "1";

            arg_table.Rows.Add(re_row);
            return re_row;
        }
        /// <summary>
        /// 执行单表保存操作
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public int PublicSaveData(DataTable arg_table, string tablename, string keyname)
        {
            int result = 0;
            string sql_str = "";

            sql_str = Op.SaveSql(arg_table, tablename, keyname);
            if (sql_str != "")
            { result = Op.ExcStr(sql_str); }
            return result;

        }
        /// <summary>
        /// 执行删除操作
        /// </summary>
        /// <param name="arg_tablename"></param>
        /// <param name="arg_colname"></param>
        /// <param name="arg_keyvalue"></param>
        /// <returns></returns>
        public int PublicDeleteRow(string arg_tablename, string arg_colname, long arg_keyvalue)
        {
            int result = 0;
            string sql_str = "";
            // Table and column names are joined into the text as given. The key is a long, so the
            // value part is always numeric, and the result is whatever ExecuteSql returns.
            sql_str = @"delete from " + arg_tablename + @" where " + arg_colname + @"=" + arg_keyvalue.ToString();
            result = Op.ExecuteSql(sql_str);
            return result;
        }
        /// <summary>
        /// 检查是否存在报关单号
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <returns></returns>
        public int IfUsedcs(string arg_csno)
        {
            int result = 0;
            // Doubling single quotes keeps the number a single literal, and null is searched as an
            // empty string. The first cell holds the count.
            string sql_str = @"select count(expcsno) from expcs where expcsno='" + (arg_csno ?? "").Replace("'", "''") + @"'";
            result = int.Parse(Op.GetDt(sql_str).Rows[0][0].ToString());
            return result;
        }
        /// <summary>
        /// 检查是否可以更改单号
        /// </summary>
        /// <param name="arg_str"></param>
        /// <returns></returns>
        public int PublicIfUsedcs(string arg_str)
        {
            int result = 0;
            string sql_str = arg_str;
            // The caller's query must return at least one row whose first cell parses as an int;
            // otherwise an exception is thrown.
            result = int.Parse(Op.GetDt(sql_str).Rows[0][0].ToString());
            return result;
        }
        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="arg_sql"></param>
        public void PublicExecuteSql(string arg_sql)
        {
            Op.ExecuteSql(arg_sql);
        }
        /// <summary>
        /// 保存制度
        /// </summary>
        /// <param name="arg_memo"></param>
        public void SaveZhiDu(string arg_memo)
        {
            // The text is stored in the crm_job row with crm_id 13, which GetZhiDu reads back.
            // Quotes are doubled and null is saved as empty, and if that row is absent the update
            // changes nothing.
            string sql_str = @" update crm_job set memo='"+(arg_memo ?? "").Replace("'", "''")+@"' where crm_id=13";
            Op.ExecuteSql(sql_str); 
        }

        /// <summary>
        /// 检车制度选择
        /// </summary>
        /// <returns></returns>
        public string GetZhiDu()
        {
            string re = "";
            string sql_str = " select memo from crm_job where crm_id=13";
            // Throws when no crm_job row with crm_id 13 exists; a NULL memo comes back as an empty
            // string.
            re = Op.GetDt(sql_str).Rows[0][0].ToString();
            return re;
        
        }
        /// <summary>
        /// 插入动态消息
        /// </summary>
        /// <param name="arg_tile"></param>
        /// <param name="arg_memo"></param>
        public void InsertTrend(string arg_tile, string arg_memo)
        {
            // The current user's id from Var.Userid is stored with the title and text, and
            // RetrieveTrend filters on that id.
            Op.InsertTrend(Var.Userid,arg_tile ,arg_memo );
        }
        /// <summary>
        /// 检索动态信息
        /// </summary>
        /// <returns></returns>
        public DataTable RetrieveTrend()
        {
            DataTable re_table;
            // Style 112 turns today's date into yyyymmdd, so only this user's entries created from
            // today onward are returned, oldest first.
            string sql_str = " select * from t_trends where userid=" + Var.Userid.ToString() 
                              +" and createtime>convert(varchar(20),getdate(),112) order by createtime";

            re_table = Op.GetDt(sql_str);   

            return re_table;
        }

        /// <summary>
        /// Returns every sysperson row with all its columns, unfiltered.
        /// </summary>
        public DataTable RetrieveUsers()
        {
            DataTable re_table;
            string sql_str = @"select * from sysperson";

            re_table = Op.GetDt(sql_str);

            return re_table;
        }
        /// <summary>
        /// 验证用户姓名是否存在
        /// </summary>
        /// <param name="arg_fullname"></param>
        /// <returns></returns>
        public bool isExeistFullname(string arg_fullname)
        {
            // Only rows with isvalid 1 and serverstatus 3 are counted, so a name held only by
            // other rows gives false. The name is quoted with single quotes doubled.
            string re = Op.GetValue(@"select count(*) from sysperson where personname ='"+(arg_fullname ?? "").Replace("'", "''")+"' and isvalid=1 and serverstatus=3");
            if (int.Parse(re) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 查询商业合同列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable RetrieveCsContractList(string arg_where)
        {
            // Each left outer join keeps all rows before it and fills NULLs where nothing matches,
            // so a contract with two items that have three labels each gives six rows. Aliases
            // such as unitprice1 and currencycname2 keep item columns apart from contract columns
            // of the same name. Any exportimporttype other than 1, NULL included, reads 进口.
            string sql_str =  @"SELECT com1.comtitainid
                                      ,com1.ComContractID
                                      ,com1.ComContractno
                                      ,com1.PackageTotalNum
                                      ,com1.GoodsGrossWT
                                      ,com1.GoodsNetWT
                                      ,com1.unitprice
                                      ,com1.orderamount
                                      ,com1.stuffdate
                                      ,com1.boxnumber
                                      ,com1.lcno 
                                      ,com1.currencycname as currencycname1
                                      ,com1.currencyename as currencyename1                                      
                                      ,com1.sealnumber
                                      ,com1.emptycontainerreplyno
                                      ,com1.portofdestination
                                      ,com1.portofdeparture
                                      ,com1.containernumber
                                      ,com_containercode.cnname as containercnname
                                      ,empcontract.employerbusinessname
                                      ,empcontract.contractno
                                      ,empcontract.supplierbusinessname
                                      ,empcontract.contractno1 
                                      ,empcontract.contractcode 
                                      ,empcontract.destinationcountriesgoodscode 
                                      ,empcontract.employerbusinessregistrationnumber 
                                      ,empcontract.supplierbusinessregistrationnumber
                                      ,empcontract.goodssuppliercode                                        
                                      ,(case when empcontract.exportimporttype=1 then '出口' else '进口' end)as exportimporttypec   
                                      ,empcontract.currencycode1 as currencycode11
                                      ,empcontract.lineexchangerate1 
                                      ,empcontract.totalamount1 
                                      ,com2.itemid
                                      ,com2.commodityitemno
                                      ,com2.commoditycname
                                      ,com2.purposecode
                                      ,com2.CIQCode                                      
                                      ,com2.CIQLegalQTY
                                      ,com2.qty1
                                      ,com2.legalqty
                                      ,com2.unitcode
                                      ,com2.otherqty1
                                      ,com2.unitprice as unitprice1
                                      ,com2.currencycode as currencycode2
                                      ,com2.currencycname as currencycname2
                                      ,com2.currencyename as currencyename2
                                      ,com2.commodityename
                                      ,com2.tradecountrycode
                                      ,com2.tradetotal
                                      ,com2.dutiablevalue
                                      ,com2.usetotal
                                      ,com2.productmodel
                                      ,com2.isexception
                                      ,com2.outturntax
                                      ,com2.qty2
                                      ,com2.otherqty2
                                      ,com2.explain
                                      ,com2.CoffeeDesc
                                      ,com2.CoffeeComposition
                                      ,com2.InvestmentTariff
                                      ,com2.VAT
                                      ,com2.wrapper
                                      ,com2.UnitName
                                      ,com3.label
                                      ,com3.code
                               from comcontract as com1 left outer join empcontract on com1.ComContractID=empcontract.empContractID
                               left outer join CommodityItem as com2 on com1.comtitainid=com2.comtitainid
                               left outer join comlabel as com3 on com2.itemid=com3.itemid
                               left outer join com_containercode on com1.containertype=com_containercode.code                                
                               where "
                             + arg_where;
            return Op.GetDt(sql_str);                                                                      
        }
        /// <summary>
        /// 查询手机提醒信息
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable RemindContractList(string arg_where)
        {
            // top 2000 caps the result; with no order by, which rows fall within the cap is left
            // to the database.
            string sql_str = @"SELECT top 2000 comtitainid
                                      ,ComContractID
                                      ,ComContractno
                                      ,comsendprosynccode
                                      ,traffic_no
                                      ,situation_descript
                                      ,update_time
                                      ,PackageTotalNum
                                      ,GoodsGrossWT
                                      ,GoodsNetWT
                                      ,unitprice
                                      ,orderamount
                                      ,stuffdate
                                      ,boxnumber
                                      ,lcno
                                      ,currencycname as currencycname1
                                      ,currencyename as currencyename1
                                      ,sealnumber
                                      ,emptycontainerreplyno
                                      ,portofdestination
                                      ,portofdeparture
                                      ,containernumber
                               from comcontract  
                               where "
                             + arg_where;
            return Op.GetDt(sql_str);
        }
        /// <summary>
        /// 删除商业合同
        /// </summary>
        /// <param name="arg_EmpContractid"></param>
        public void DelCsContract(string arg_EmpContractid)
        {
            // Removes every contract whose expcsid matches, which means all contracts of one
            // declaration. The id is parsed to long first.
            string sql_str = @"delete from comcontract where expcsid="+long.Parse(arg_EmpContractid).ToString();
            Op.ExcStr(sql_str);
        }
        /// <summary>
        /// 检查是否已经审核
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <returns></returns>
        public string isAuditing(string arg_ID)
        {
            // Returns the serverstatus value that SetAuditing writes; the id must parse as a long.
            return Op.GetValue(@"select serverstatus from expcs where expcsid=" + long.Parse(arg_ID).ToString() + @"");
        }
        /// <summary>
        /// 设置审核标示
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <param name="arg_status"></param>
        /// <returns></returns>
        public int SetAuditing(string arg_ID, string arg_status)
        {
            string sql_str = @"update expcs set serverstatus={1} where expcsid={0}";

            // For example, arg_ID "8" with arg_status "3" gives set serverstatus=3 where
            // expcsid=8, and a non-numeric value throws before any SQL runs.
            sql_str = string.Format(sql_str, long.Parse(arg_ID), long.Parse(arg_status));

            return Op.ExcStr(sql_str);
        }
        /// <summary>
        /// 检查报关单是否被引用
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <returns></returns>
        public string isUse(string arg_ID)
        {
            // isnull turns a NULL comsendprosynccode into an empty string, so callers only need to
            // test for empty text.
            return Op.GetValue(@"select isnull(comsendprosynccode,'') from comcontract where expcsid="+long.Parse(arg_ID).ToString()+@"");
        }
        /// <summary>
        /// 设置引用审核标志
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <param name="arg_status"></param>
        /// <returns></returns>
        public int SetUse(string arg_ID, string arg_status)
        {
            string sql_str = @"update expcs set dump1={1} where expcsid={0}";

            // dump1 holds the flag that InsertRow starts at "0". Both values are parsed to long
            // before formatting.
            sql_str = string.Format(sql_str, long.Parse(arg_ID), long.Parse(arg_status));

            return Op.ExcStr(sql_str);
        }
        /// <summary>
        /// 更改商业合同号
        /// </summary>
        /// <param name="arg_oldname"></param>
        /// <param name="arg_newname"></param>
        public void UpdateCs(string arg_oldname, string arg_newname)
        {
            string sql_str = @"update comcontract set ComContractno='{1}' where ComContractno='{0}'";

            // Quotes are doubled in both numbers before they are placed inside the quoted {0} and
            // {1}. Every contract carrying the old number is renamed, and none is changed if the
            // old number matches nothing.
            sql_str = string.Format(sql_str, (arg_oldname ?? "").Replace("'", "''"), (arg_newname ?? "").Replace("'", "''"));

            Op.ExcStr(sql_str);
        }

    }
}
