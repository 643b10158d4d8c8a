/*
 * Builds the supply-chain and customs queries of CustomsLogic and returns whatever table Op.GetDt
 * or Op.GetDs gives back for that SQL text. Each list method joins a fixed SELECT with a filter
 * fragment from the caller. CopyRows fills a goods row from a source row, then overwrites several
 * fields with a GetWebData lookup keyed on the Chinese name. Several list methods read
 * GlobaVariable.Var.SalesRole and Username, so login state must be set before they are called.
 * Text values are spliced in only after EscapeSqlText has doubled their single quotes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace customs_bll
{
    public partial class CustomsLogic
    {
        #region  CustomsLogic函数
        /// <summary>
        /// JQGrid中获取行备用
        /// </summary>
        /// <param name="Arg_Table"></param>
        /// <param name="Arg_FromRow"></param>
        /// <param name="Arg_ToRow"></param>
        /// <param name="Arg_type"></param>
        /// <param name="is_history"></param>
        /// <returns></returns>
        public int CopyRows(DataTable Arg_Table, DataRow Arg_FromRow, DataRow Arg_ToRow, string Arg_type, bool is_history)
        {
            // Fills Arg_ToRow column by column from Arg_FromRow; Arg_Table is never read.
            // Arg_ToRow must already have every target column, including one named "0", and
            // Arg_FromRow every source column the chosen branch reads, or the indexer throws.
            // li_return never changes, so the method always returns 0.
            int li_return = 0;
            Arg_ToRow["商品料号"] = Arg_FromRow["商品料号"];
            Arg_ToRow["中文名称"] = Arg_FromRow["中文名称"];
            Arg_ToRow["HSCODE编码"] = Arg_FromRow["HSCODE编码"];
            Arg_ToRow["申报要素"] = Arg_FromRow["申报要素"];
            // qty is always reset to 1, not copied.
            Arg_ToRow["qty"] = 1;
            Arg_ToRow["备案序号"] = Arg_FromRow["备案序号"];
            Arg_ToRow["HS完整编码"] = Arg_FromRow["HS完整编码"];
            Arg_ToRow["报关单位"] = Arg_FromRow["报关单位"];
            Arg_ToRow["规格型号"] = Arg_FromRow["规格型号"];
            Arg_ToRow["品牌"] = Arg_FromRow["品牌"];
            Arg_ToRow["款号"] = Arg_FromRow["款号"];
            Arg_ToRow["颜色"] = Arg_FromRow["颜色"];
            Arg_ToRow["币制"] = Arg_FromRow["币制"];
            Arg_ToRow["单价"] = Arg_FromRow["单价"];
            // The declared currency, price and quantity start as copies of the source's own 币制, 单价
            // and 数量, so declared and actual values are equal until edited.
            Arg_ToRow["申报币制"] = Arg_FromRow["币制"];
            Arg_ToRow["申报单价"] = Arg_FromRow["单价"];
            Arg_ToRow["数量"] = Arg_FromRow["数量"];
            Arg_ToRow["申报数量"] = Arg_FromRow["数量"];
            Arg_ToRow["总价"] = Arg_FromRow["总价"];
            Arg_ToRow["货名"] = Arg_FromRow["货名"];
            Arg_ToRow["产地"] = Arg_FromRow["产地"];
            Arg_ToRow["HS备案号"] = Arg_FromRow["HS备案号"];
            Arg_ToRow["应缴税金"] = Arg_FromRow["应缴税金"];
            Arg_ToRow["法定单位"] = Arg_FromRow["法定单位"];
            Arg_ToRow["法定数量"] = Arg_FromRow["法定数量"];
            Arg_ToRow["第二单位"] = Arg_FromRow["第二单位"];
            Arg_ToRow["备注"] = Arg_FromRow["备注"];
            Arg_ToRow["第二数量"] = Arg_FromRow["第二数量"];
            Arg_ToRow["用途"] = Arg_FromRow["用途"];
            Arg_ToRow["征免方式"] = Arg_FromRow["征免方式"];
            Arg_ToRow["最终目的国"] = Arg_FromRow["最终目的国"];
            // 标记 is cleared rather than copied.
            Arg_ToRow["标记"] = "";
            // The 成交方式 and "0" columns depend on both flags; a type other than decl, trader, capa
            // or contr_item leaves both untouched. Outside history, decl and trader take 成交方式 from
            // the source's "0" column, while capa and contr_item get the fixed text PPP.
            if (!is_history)
            {
                if (Arg_type == "decl" || Arg_type == "trader")
                {
                    Arg_ToRow["成交方式"] = Arg_FromRow["0"];
                }
                if (Arg_type == "capa" || Arg_type == "contr_item")
                {
                    Arg_ToRow["成交方式"] = "PPP";
                }
            }
            else
            {
                // From history the mapping reverses: capa and contr_item keep the source's 成交方式
                // and blank "0", while decl and trader blank 成交方式 and keep the source's "0".
                if (Arg_type == "capa" || Arg_type == "contr_item")
                {
                    Arg_ToRow["成交方式"] = Arg_FromRow["成交方式"];
                    Arg_ToRow["0"] = "";
                }
                if (Arg_type == "decl" || Arg_type == "trader")
                {
                    Arg_ToRow["成交方式"] = "";
                    Arg_ToRow["0"] = Arg_FromRow["0"];
                }
            }
            // The lookup key is the 中文名称 just copied from the source row.
            string ls_gdsSeqNo = Arg_ToRow["中文名称"].ToString();
            GetWebData get_webdata = new GetWebData();
            DataTable ldt_return = get_webdata.DataContent(ls_gdsSeqNo);
            // A null table clears 中文名称. A non-null table must hold at least one row, because only
            // Rows[0] is read and an empty table throws.
            if (ldt_return != null)
            {
                DataRow ldr_return = ldt_return.Rows[0];
                Arg_ToRow["报关单位"] = ldr_return["Measure_name"].ToString();
                string ls_CodeTs = ldr_return["CodeTs"].ToString();
                // A CodeTs whose text is the word null becomes an empty HS完整编码; any other text, an
                // empty one included, is stored as is.
                if (ls_CodeTs != "null")
                {
                    Arg_ToRow["HS完整编码"] = ls_CodeTs;
                }
                else
                {
                    Arg_ToRow["HS完整编码"] = "";
                }
                // Together with 报关单位 and HS完整编码 above, these fields overwrite the values copied
                // from the source row, so the looked-up data wins.
                Arg_ToRow["中文名称"] = ldr_return["full_name_cn"];
                Arg_ToRow["货名"] = ldr_return["goods_name_cn"];
                Arg_ToRow["HS备案号"] = ldr_return["recordcode"];
                Arg_ToRow["应缴税金"] = ldr_return["InvoicTax"];
            }
            else
            {
                Arg_ToRow["中文名称"] = "";
            }
            return li_return;
        }
        /// <summary>
        /// 获取商品序号
        /// </summary>
        /// <param name="subtype">表头子类型</param>
        /// <param name="handno">表头编号</param>
        /// <param name="GdsSeqNo">表体编号</param>
        /// <returns></returns>
        public DataTable GetGdsSeqNo(string subtype,string handno,string GdsSeqNo)
        {
            // The placeholders are filled in a different order from the parameters: {0} is handno
            // for item_no, {1} is GdsSeqNo for gds_seq_no and {2} is subtype for capa_subtype.
            // Each value has its quotes doubled first; a null value is formatted as empty text,
            // giving ''.
            string sqlstr = "select * from [scmdata].[dbo].[capa_item] where item_no = '{0}' and gds_seq_no = '{1}' and capa_subtype = '{2}'";
            sqlstr = string.Format(sqlstr, EscapeSqlText(handno), EscapeSqlText(GdsSeqNo), EscapeSqlText(subtype));
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        /// 仓库清单
        /// </summary>
        /// <param name="Arg_where"></param>
        /// <returns></returns>
        public DataTable StorageList(string Arg_where)
        {
            // Arg_where follows the table name directly, so it must carry its own WHERE keyword;
            // an empty string selects every capa_stock row.
            string sqlstr = "select * from [scmdata].[dbo].[capa_stock] " + Arg_where;
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        /// 计算仓库数量
        /// </summary>
        /// <param name="Arg_Goodid">商品代码 goods_code</param>
        /// <param name="Arg_originaid">起运地 stock_places</param>
        /// <param name="arg_Trackid">跟踪单号 track_code</param>
        public double StorageQty(long Arg_Goodid, long Arg_originaid,long arg_Trackid)
        {
            DataTable ldt_Return;
            double ld_qty = 0;
            // The three ids are longs written into the text as numbers, so they need no quoting.
            string sqlstr = "select sum(stock_count) as qty from [scmdata].[dbo].[capa_stock] where goods_code="+ Arg_Goodid + " and stock_places=" + Arg_originaid + " and track_code="+ arg_Trackid;
            ldt_Return = Op.GetDt(sqlstr);
            // SUM over no matching rows still yields one row whose qty is NULL; that case and a
            // missing row both leave the result at 0. For example, stock_count values 5 and 2.5
            // for the same goods, place and track give 7.5.
            if (ldt_Return.Rows.Count > 0 && ldt_Return.Rows[0]["qty"] != DBNull.Value)
            {
                ld_qty = Convert.ToDouble(ldt_Return.Rows[0]["qty"]);
            }
            return ld_qty;
        }
        /// <summary>
        /// 合同列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable ContractList(string arg_where)
        {
            // Seller users get an extra clause that limits CreateUser to names whose OwnerID in
            // T_opendata00 is the logged-in Username. The clause starts with AND, so arg_where
            // must be a non-empty condition; other roles see everything arg_where allows.
            if (GlobaVariable.Var.SalesRole == "Seller") //销售角色，只能查看自己的
            {
                arg_where = arg_where + " AND CreateUser IN (SELECT Username FROM T_opendata00 WHERE OwnerID='" + EscapeSqlText(GlobaVariable.Var.Username) + "') ";
            }
            // Here arg_where follows a fixed WHERE, unlike StorageList, so the caller passes only
            // the condition; results come newest first.
            string sqlstr = "select * from [scmdata].[dbo].[Contract] where " + arg_where+" order by createtime desc";
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        /// 成本利润表
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable CsProfit(string where)
        {
            string sqlstr = String.Empty;
            // costtable joins each customs row to its newest customsta row, found by matching
            // customid with the maximum time for that customid. Customs rows with no status rows
            // keep NULL status columns through the left join.
            sqlstr = @";WITH costtable AS
(select customs.*, customsta.address,customsta.*--result,senttimelength,istatustime
from customs 
left outer join 
(select customid,type,address
from customsta
inner join
(select customid as cid, max(time) as mtime from customsta group by customid)t_mtime
on customsta.customid=t_mtime.cid and customsta.time=t_mtime.mtime
)customsta
on customs.customid=customsta.customid)
select 
ROW_NUMBER()over(order by CreateTime) as rowId,
customsid,customs.customid,ordermain.handno as handno,  customstypename,customs.contractno, orderdate,consigncompany,customs.contractmain,curryrate,stockdate,
customs.goodscode,customs.goodsmodel,customs.goodsname,customs.goodscolor,customs.country,flowcode,qtygoods,
unitcode,unitname,declaremoney,unitprice,customsprice,declprice,licenseno,licensedate,decldate,remark,useremail,
customs.username,custstate,customs.firsid,customs.mainid,customs.agentid,customs.agentname,sleevedecl,mainfeenum,qtygoodsgfirst,
customs.goodsfeenum,customs.agentfeenum,mainfeenoagent,onefee,customs.goodsfeerecstate,customs.goodsfeepaystate,enggoodsfee,
customs.firstrecstate,customs.firstpaystate,declexrate,customs.mainfeenoagent,
declarecost,grossproceeds,productpay,buycarriage,buytax,labourcharges,freightcharges,softservice,elecfinance,portforeigncost,
agencyservice,otherfee,handlingcosts,borrowitems,advanceotherfee,profit,declaregross,
customs.isbest,customs.isnotgoal,customs.isclearcustoms,customs.auditstatus,qtygoodsfirst,firstafterconvert,normaltime,
mustfqgoodstotal,mainfeegoodstotal,exceedfee,[list].[dbo].f_goodstype(customs.goodscode) as goodstype
,result,senttimelength,istatustime,cwname,[list].[dbo].f_attro_name(checkresult) as checkresultname
from costtable customs
inner join ordermain on customs.contractno = ordermain.contractno 
left outer join cw1 on customs.customs_status_recorder=cw1.username
left outer join (select * from  QT_CWConLates) as latetable on customs.customid=latetable.customid 
left outer join [list].[dbo].checkresult as checkresulttable on customs.customid=checkresulttable.customid
{0} order by CreateTime DESC ";
            // {0} sits after the last join, so where must be a full clause including WHERE, or
            // empty. rowId counts by CreateTime ascending while rows come back descending, so the
            // newest row has the highest rowId. The inner join to ordermain drops customs rows
            // with no matching contractno.
            sqlstr = string.Format(sqlstr, where);
            return Op.GetDt(sqlstr);

        }
        /// <summary>
        /// 报关单列表
        /// </summary>
        /// <param name="arg_where"></param>

        /// <returns></returns>
        public DataTable CustomsDetail(string arg_where)
        {
            // Same Seller restriction as ContractList. Here arg_where must already begin with
            // WHERE, because it is appended after the joins and the added clause starts with AND.
            if (GlobaVariable.Var.SalesRole == "Seller") //销售角色，只能查看自己的
            {
                arg_where = arg_where + " AND CreateUser IN (SELECT Username FROM T_opendata00 WHERE OwnerID='" + EscapeSqlText(GlobaVariable.Var.Username) + "') ";
            }
            string sqlstr = String.Empty;
            // customsdetail_table uses the same newest-status rule as costtable in CsProfit.
            // Unlike CsProfit, ordermain is left joined, so customs rows without an order are kept
            // with NULL order columns. rowId follows ordermain.CreateTime descending, matching the
            // final order, so the newest row is rowId 1.
            sqlstr = @";WITH customsdetail_table AS (select customs.*, customsta.*
from customs 
left outer join 
(select customid,type,address
from customsta
inner join
(select customid as cid, max(time) as mtime from customsta group by customid)t_mtime
on customsta.customid=t_mtime.cid and customsta.time=t_mtime.mtime
) customsta
on customs.customid=customsta.customid)" +

" SELECT ROW_NUMBER()over(order by ordermain.CreateTime DESC) as rowId,  customsid,customsdetail_table.customid customid,ordermain.handno as handno,customstypename,customsdetail_table.contractno,orderdate,consigncompany, contractmain,curryrate,stockdate,"+
"goodscode,goodsmodel,goodsname,goodscolor,country,flowcode,qtygoods,unitcode,unitname,declaremoney,unitprice,customsprice,declprice,licenseno,"+
" licensedate,decldate,remark,useremail,username,custstate,customsdetail_table.firsid,mainid,customsdetail_table.agentid,agentname,sleevedecl,mainfeenum,qtygoodsgfirst,goodsfeenum,agentfeenum,"+
" mainfeenoagent,onefee,goodsfeerecstate,goodsfeepaystate,enggoodsfee,firstrecstate,firstpaystate,declexrate,mainfeenoagent,declarecost,grossproceeds,"+
" productpay,buycarriage,buytax,labourcharges,freightcharges,softservice,elecfinance,portforeigncost,agencyservice,otherfee,handlingcosts,borrowitems,"+
" advanceotherfee,profit,declaregross,qtygoodsfirst,firstafterconvert,customsdetail_table.isbest,customsdetail_table.isnotgoal,isclearcustoms,customsdetail_table.printpaperdate,customsdetail_table.auditstatus,normaltime,mustfqgoodstotal,mainfeegoodstotal,exceedfee,isbacktax"+
" ,result,senttimelength,istatustime,[list].[dbo].f_attro_name(checkresult) as checkresultname,[list].[dbo].f_goodstype(customsdetail_table.goodscode) as goodstype "+
" FROM customsdetail_table left outer join ordermain on ordermain.contractno=customsdetail_table.contractno "+
" left outer join  checkresult on customsdetail_table.customid=checkresult.customid"+
" left outer join (select * from  QT_CWConLates) as latetable on customsdetail_table.customid=latetable.customid "+
arg_where+" order by ordermain.CreateTime DESC ";
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        /// 统一发票号
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataSet StatisticList(string arg_where)
        {
            string sqlstr = String.Empty;
            // arg_where fills the slot after WHERE and must be a non-empty condition; the result
            // is a DataSet from Op.GetDs rather than a single table.
            sqlstr = @" SELECT * FROM [StatisticsTable] WHERE {0}";
            sqlstr = string.Format(sqlstr, arg_where);
            return Op.GetDs(sqlstr);
        }
        /// <summary>
        /// 进出货在抛表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable InOutRelation(string arg_where)
        {
            string sqlstr = String.Empty;
            // Starts from inoutrelation and left joins contractgoods by contractgoodid, Customs by
            // both contractno and gdsseqno, then in_out by the customs is_in_out code. Relation
            // rows with no match therefore still appear, with NULL columns. arg_where follows
            // WHERE, and rows are ordered by in_out_cd descending.
            sqlstr = @"select cu.customid,cu.customsid, cu.contractno,c.[in_out_name],cu.customstypename,[list].[dbo].f_flowcode(cu.flowcode) as next_link ,cu.flowdescription storagereason  from [list].[dbo].[inoutrelation] ir 
                      left join [list].[dbo].[contractgoods] cg on ir.contractgoodid=cg.contractgoodid 
                      left join Customs cu on cg.contractno=cu.contractno and cg.gdsseqno=cu.gdsseqno
                      left join [list].[dbo].[in_out] c on cu.[is_in_out]=c.[in_out_cd]
                        where "+ arg_where+" order by c.[in_out_cd] desc";
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        ///费用控制列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable FeetList(string arg_where)
        {
            // arg_where is passed through CreateWhere2, and its result is appended straight after
            // the join condition with no connector added here.
            arg_where = CreateWhere2(arg_where);
            string sqlstr = @"select ordersfee.CreateTime,*  from ordersfee , feetype  where ordersfee.FeeTypeID=feetype.FeeTypeID" + arg_where + " order by CreateTime DESC";
            DataTable ldt_Return = Op.GetDt(sqlstr);
            return ldt_Return;
        }
        /// <summary>
        /// 代付费用
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable PayForFeeList(string arg_where)
        {
            // Same query as FeetList(string), but arg_where is appended unchanged, so it must be
            // empty or start with AND.
            string sqlstr = @"select ordersfee.CreateTime,*  from ordersfee , feetype  where ordersfee.FeeTypeID=feetype.FeeTypeID" + arg_where + " order by CreateTime DESC";
            DataTable ldt_Return = Op.GetDt(sqlstr);
            return ldt_Return;
        }
        /// <summary>
        /// 费用状态
        /// </summary>
        /// <param name="feetype"></param>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable FeeStatusList(string feetype, string arg_where)
        {
            // feetype becomes one quoted literal inside IN, so only one fee type can match. A
            // value such as A','B has its quotes doubled and is compared as that whole text.
            // arg_where follows and must be empty or start with AND.
            string sqlstr = "select * from ordersfee a inner join feetype b on a.FeeTypeID=b.FeeTypeID where b.feetype IN ('" + EscapeSqlText(feetype) + "') " + arg_where + " order by CreateTime DESC";
            DataTable ldt_Return = Op.GetDt(sqlstr);
            return ldt_Return;
        }
        /// <summary>
        /// Reads FeetList filtered by one is_in_out value, with the same single-literal IN rule as
        /// FeeStatusList and the same Seller restriction as ContractList; arg_where must be empty
        /// or start with AND.
        /// </summary>
        public DataTable FeetList(string is_in_out, string arg_where)
        {
            if (GlobaVariable.Var.SalesRole == "Seller") //销售角色，只能查看自己的
            {
                arg_where = arg_where + " and CreateUser in(select Username from T_opendata00 where OwnerID='" + EscapeSqlText(GlobaVariable.Var.Username) + "') ";
            }
            String sqlstr = @"select  CreateTime,*  from FeetList where is_in_out IN ('" + EscapeSqlText(is_in_out) + "') " + arg_where + " order by CreateTime DESC";
            DataTable ldt_Return = Op.GetDt(sqlstr);
            return ldt_Return;
        }
        /// <summary>
        /// 报关费计费的项目
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_username"></param>
        public void GetCsFee(Int64 arg_customsid, string arg_username)
        {
            // Forwards both arguments unchanged to Op.GetCsFee and returns nothing.
            Op.GetCsFee(arg_customsid, arg_username);
        }
        /// <summary>
        /// 异常事件等
        /// </summary>
        /// <param name="arg_customid"></param>
        /// <returns></returns>
        public DataTable CustomstaList(Int64 arg_customid)
        {
            // Returns every status row of one customid, newest first, whereas CsProfit and
            // CustomsDetail keep only the newest.
            string sqlstr = "select * from customsta where customsta.customid =" + arg_customid.ToString() + " order by time desc";
            return Op.GetDt(sqlstr);
        }
        /// <summary>
        /// 计算各个节点时间 customs表
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_date"></param>
        /// <param name="arg_CompleteSata"></param>
        /// <param name="arg_Completetime"></param>
        public void ComputeDate(Int64 arg_customsid, string arg_date, string arg_CompleteSata, string arg_Completetime)
        {
            // arg_date is spliced in unquoted as the column to set, so it must be a column name of
            // customs. That column gets arg_CompleteSata and customs_status_time gets
            // arg_Completetime, for the row whose customid equals arg_customsid. The value from
            // Op.ExcStr is discarded.
            Op.ExcStr("update customs set " + arg_date + " = '" + EscapeSqlText(arg_CompleteSata) + "',customs_status_time = '" + EscapeSqlText(arg_Completetime) + "' where customid = " + arg_customsid.ToString());
        }
        /// <summary>
        /// 设置财务状态
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_CompleteSata"></param>
        /// <returns></returns>
        public int SetCwStatus(Int64 arg_customsid, string arg_CompleteSata)
        {
            // Sets customs_status on the row matching customid and returns the value Op.ExcStr
            // gives back.
            return Op.ExcStr("update Customs set customs_status = '" + EscapeSqlText(arg_CompleteSata) + "' where customid = " + arg_customsid.ToString());
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal; for example,
        /// O'Brien becomes O''Brien. Null stays null, and both concatenation and string.Format then
        /// splice it in as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

    }
}
