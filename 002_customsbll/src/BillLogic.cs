/*
 * Builds and runs the SQL for customs bills: a master row in entry_bill_m with detail rows in
 * entry_bill_d, plus related billmcsamas, billmcs, financial and acquit_m records. IniBill_m and
 * IniBill_d define the in-memory column sets. InsertRow builds a new bill from them and
 * RetrieveRow loads a stored one, with its detail query selecting the same columns in the same
 * order. AddDetail appends detail rows to such a DataSet, and SaveData turns table 0 and table 1
 * back into SQL. Every database call goes through the single CallService instance created in the
 * constructor.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Xml.Schema;
using GlobaVariable;

namespace customs_bll
{
    /// <summary>
    /// 通用商业逻辑
    /// </summary>
    public class BillLogic
    {
        /// <summary>
        /// Created once per BillLogic and shared by every method, so all queries of one instance
        /// use the same CallService object.
        /// </summary>
        private CallService Op;

        public BillLogic()
        {
            Op = new CallService();
        }

        /// <summary>
        /// 根据指定表名，初始化表结构（外部单证主表）
        /// </summary>
        /// <param name="@arg_table">数据表名</param>

        public void IniBill_m(DataTable arg_table)
        {
            // Columns are added by name, so calling this twice on the same table throws a
            // duplicate column error. Amounts and dates are kept as strings, not numbers or
            // DateTime values.
            arg_table.Columns.Add("country_id", System.Type.GetType("System.String"));  //原产国
            arg_table.Columns.Add("CodeTS", System.Type.GetType("System.String"));      //商品须入TS海关商品编码
            arg_table.Columns.Add("gg_code", System.Type.GetType("System.String"));     //海关商品规格代码
            arg_table.Columns.Add("bill_m_id", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("bill_type", System.Type.GetType("System.String"));   //类型
            arg_table.Columns.Add("bill_date", System.Type.GetType("System.String"));   //制单日期
            arg_table.Columns.Add("bill_no", System.Type.GetType("System.String"));
            arg_table.Columns.Add("some_no", System.Type.GetType("System.String"));     //预录入编号
            arg_table.Columns.Add("entry_ID", System.Type.GetType("System.String"));    //海关编号
            arg_table.Columns.Add("themail_price", System.Type.GetType("System.String")); //总金额
            arg_table.Columns.Add("dclr_ucc", System.Type.GetType("System.String"));    //经营单位代码
            arg_table.Columns.Add("trade_ucc", System.Type.GetType("System.String"));   //收发货单位代码
            arg_table.Columns.Add("inout_date", System.Type.GetType("System.String"));  //进出口日期
            arg_table.Columns.Add("appr_date", System.Type.GetType("System.String"));   //审核日期
            arg_table.Columns.Add("audit_by", System.Type.GetType("System.String"));    //审核人ID
            arg_table.Columns.Add("check_by", System.Type.GetType("System.String"));    //审批人ID
            arg_table.Columns.Add("input_by", System.Type.GetType("System.String"));    //制单人ID
            arg_table.Columns.Add("seal_by", System.Type.GetType("System.String"));     //打印人ID
            arg_table.Columns.Add("print_date", System.Type.GetType("System.String"));  //打印日期 
            arg_table.Columns.Add("file_no", System.Type.GetType("System.String"));     //文件夹号
            arg_table.Columns.Add("wrap_type", System.Type.GetType("System.String"));
            arg_table.Columns.Add("ebank_batch", System.Type.GetType("System.String")); //承兑结汇批号
            arg_table.Columns.Add("e_batch", System.Type.GetType("System.String"));     //服务器使用批次号
            arg_table.Columns.Add("sub_status", System.Type.GetType("System.String"));  //上报状态
            arg_table.Columns.Add("ro_by", System.Type.GetType("System.String"));       //单证员ID
        }
        /// <summary>
        /// 根据指定表名，初始化表结构（外部单证子表）
        /// </summary>
        /// <param name="@arg_table">数据表名</param>
        public void IniBill_d(DataTable arg_table)
        {
            // The order and names here match the column list of the detail query in RetrieveRow,
            // so a new bill and a loaded bill have the same detail shape.
            arg_table.Columns.Add("row_id", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("bill_m_id", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("one_price", System.Type.GetType("System.String"));  //单价
            arg_table.Columns.Add("country_id", System.Type.GetType("System.String"));  //原产国
            arg_table.Columns.Add("CodeTS", System.Type.GetType("System.String"));  //商品须入TS海关商品编码
            arg_table.Columns.Add("gg_code", System.Type.GetType("System.String"));  //海关商品规格代码
            arg_table.Columns.Add("bill_d_pre_stockin_id", System.Type.GetType("System.Int64"));  //保税商品库存ID
            arg_table.Columns.Add("stock_qty", System.Type.GetType("System.Int64"));  //库存数
            arg_table.Columns.Add("goods_no", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("bill_d_qty", System.Type.GetType("System.Int64"));  //出库数量
            arg_table.Columns.Add("prod_id", System.Type.GetType("System.String"));  //商品ID
            arg_table.Columns.Add("in_unit", System.Type.GetType("System.String"));  //法定计量单位
            arg_table.Columns.Add("custom_unit", System.Type.GetType("System.String"));  //申报计量单位
            arg_table.Columns.Add("custom_ccy", System.Type.GetType("System.String"));  //币制
            arg_table.Columns.Add("spqc", System.Type.GetType("System.String"));  //商品名称
            arg_table.Columns.Add("custom_qty", System.Type.GetType("System.String"));  //申报计量单位数量
            arg_table.Columns.Add("finance_id", System.Type.GetType("System.String"));//订单ID
            arg_table.Columns.Add("gg", System.Type.GetType("System.String"));  //商品规格
            arg_table.Columns.Add("bill_amount", System.Type.GetType("System.String"));  //原币货值
            arg_table.Columns.Add("sub_status", System.Type.GetType("System.String"));  //上报状态
        }

        /// <summary>
        /// 点击新增时调用的添加数据方法
        /// 各数据表列属性在该方法内添加
        /// </summary>
        /// <param name="@arg_type">数据表名</param>
        /// <returns>返回插入行后的数据集</returns>
        public DataSet InsertRow(String arg_type)
        {
            long lvl_id;
            string lvl_date;
            // The date comes from CallService.GetServerDate rather than the local clock and is
            // formatted as yyyy-MM-dd, so every date column below gets the same text.
            lvl_date = Op.GetServerDate().ToString("yyyy-MM-dd");
            DataSet lvl_set = new DataSet();
            DataTable lvl_table1 = new DataTable();
            DataTable lvl_table2 = new DataTable();
            this.IniBill_m(lvl_table1);
            this.IniBill_d(lvl_table2);
            // The tables are added without names, so the DataSet calls them Table1 and Table2.
            // SaveData addresses them by index 0 and 1 and does not depend on these names.
            lvl_set.Tables.Add(lvl_table1);
            lvl_set.Tables.Add(lvl_table2);
            DataRow lvl_last = lvl_table1.NewRow();
            // The master key is requested for entry_bill_m before the row is added. The detail
            // table stays empty until AddDetail fills it.
            lvl_id = this.Op.GetTableId("entry_bill_m");
            lvl_last["bill_m_id"] = lvl_id;
            lvl_last["bill_type"] = arg_type;
            lvl_last["sub_status"] = "N";
            lvl_last["input_by"] = Var.Username;
            lvl_last["ro_by"] = "1";
            lvl_last["bill_date"] = lvl_date;
            lvl_last["appr_date"] = lvl_date;
            // Substring(0, 7) keeps only the year and month part of the yyyy-MM-dd text, so
            // inout_date holds yyyy-MM while the other date columns hold the full date.
            lvl_last["inout_date"] = lvl_date.Substring(0, 7);
            lvl_last["print_date"] = lvl_date;
            lvl_last["wrap_type"] = "1101"; //纸质包装
            // Adding the row leaves it in the Added state, ready for SaveData.
            lvl_table1.Rows.Add(lvl_last);
            return lvl_set;
        }

        /// <summary>
        /// 构建where子句
        /// </summary>
        /// <param name="@arg_where">外部传入的条件</param>
        /// <returns></returns>
        private string CreateWhere(string arg_where)
        {
            string lvl_str = "";
            // The filter is added only when Var.UserCs has rows. With a Userid of 7 it appends "
            // and exists(select(1) from usercs where userid = 7  and usercs.storebos_id =
            // entry_bill_m.bp_id)". This limits results to bills whose bp_id is one of the user's
            // storebos_id values.
            if (Var.UserCs.Rows.Count > 0)
            {
                lvl_str = lvl_str + " and exists(select(1) from usercs where userid = ";
                lvl_str = lvl_str + Var.Userid.ToString() + "  " + "and usercs.storebos_id = entry_bill_m.bp_id" + ")";
            }
            // The result follows a WHERE clause that is already open, so arg_where must be empty
            // or begin with a connector such as "and".
            return arg_where + lvl_str;
        }

        /// <summary>
        /// 获取单证列表                          
        /// </summary> 
        /// <param name="@arg_type">类型</param>
        /// <param name="@arg_where">查询条件</param>
        /// <returns>返回单证列表</returns>
        public DataTable RetrieveRowList(String arg_type, String arg_where)
        {
            string lvl_sql = "";
            // arg_type is placed inside "in (...)" as raw text, so callers pass a ready-made list.
            // Only the exact value "N" skips the user filter built by CreateWhere.
            if (arg_type == "N")
            {
                lvl_sql = "select (1) as bstyle,bill_m_id,bill_no from entry_bill_m where bill_type in (" +
                           arg_type + ")" + " " + arg_where + " order by bill_m_id";
            }
            else
            {
                lvl_sql = "select (1) as bstyle,bill_m_id,bill_no from entry_bill_m where bill_type in (" +
                                arg_type + ") " + this.CreateWhere(arg_where) + " order by bill_m_id";
            }

            // Every row carries a constant bstyle column of 1 next to bill_m_id and bill_no,
            // sorted by bill_m_id.
            return Op.GetDt(lvl_sql);
        }

        /// <summary>
        /// 获取单证信息                          
        /// </summary>
        /// <param name="@arg_customid">报关单ID</param>
        /// <returns>返回单证信息</returns>
        public DataSet RetrieveRow(Int64 arg_customid)
        {
            String m_sql = "SELECT * from entry_bill_m where bill_m_id=" + arg_customid.ToString();
            // Only detail rows with type '102' are loaded.
            String d_sql = "SELECT row_id,bill_m_id,one_price,country_id,CodeTS,gg_code,bill_d_pre_stockin_id,stock_qty,goods_no,bill_d_qty,prod_id,in_unit,custom_unit,custom_ccy,spqc,custom_qty,finance_id,gg,bill_amount,sub_status from entry_bill_d where bill_m_id=" + arg_customid.ToString() + " and type='102'";

            DataSet set = new DataSet();
            // Copy gives tables that belong to no DataSet, so renaming them and adding them to the
            // new set cannot clash with any DataSet the returned tables already belong to.
            DataTable lvl_dtm = Op.GetDt(m_sql).Copy();     //外部单证主表
            DataTable lvl_dtd = Op.GetDt(d_sql).Copy();     //外部单证子表
            lvl_dtm.TableName = "entry_bill_m";
            lvl_dtd.TableName = "entry_bill_d";
            set.Tables.Add(lvl_dtm);
            set.Tables.Add(lvl_dtd);
            return set;
        }

        /// <summary>
        /// 插入客户订单子表中数据
        /// </summary>
        /// <param name="@dt">目标数据表</param>
        /// <param name="@arg_order_mid">商品ID</param>
        /// <param name="@arg_row">选取行</param>
        /// <returns>表中总行数</returns>
        public int AddDetail(DataTable arg_table, Int64 arg_Bill_mid, DataRow[] arg_row)
        {
            int lvl_rows;
            DataRow[] lvl_row = null;
            DataRow lvl_ins = null;
            foreach (DataRow cp in arg_row)
            {
                // The Select filter builds goods_no=<value>, so goods_no must be numeric. An empty
                // value leaves the expression incomplete, and Select throws. A row whose goods_no
                // is already in the table is skipped. This also covers repeats within arg_row,
                // because the first copy is added before the next one is checked.
                lvl_row = arg_table.Select("goods_no=" + cp["goods_no"].ToString());
                if (lvl_row.Length == 0)
                {
                    lvl_ins = arg_table.NewRow();
                    lvl_ins["bill_m_id"] = arg_Bill_mid;
                    lvl_ins["goods_no"] = cp["goods_no"];
                    // A new row_id is requested only for rows that are actually inserted.
                    lvl_ins["row_id"] = Op.GetTableId("entry_bill_d");
                    lvl_ins["prod_id"] = cp["goods_id"];
                    lvl_ins["spqc"] = cp["content"];
                    lvl_ins["custom_unit"] = cp["unit"];
                    lvl_ins["custom_ccy"] = cp["currency"];
                    lvl_ins["bill_amount"] = cp["themail_price"];
                    // Each source column is copied to the target column named on the left,
                    // whatever the names suggest. arg_row must contain all the source columns read
                    // here, or the indexer throws.
                    lvl_ins["one_price"] = cp["e_batch"];
                    lvl_ins["bill_d_qty"] = cp["bill_d_qty"];
                    lvl_ins["finance_id"] = cp["order_id"];
                    lvl_ins["gg"] = cp["spec"];
                    lvl_ins["country_id"] = cp["country"];
                    lvl_ins["CodeTS"] = cp["customs_goodsno"];
                    lvl_ins["gg_code"] = cp["spec_code"];
                    lvl_ins["sub_status"] = "N";
                    arg_table.Rows.Add(lvl_ins);
                }
            }
            // The result is the table's total row count, including rows that were there before the
            // call, not the number added.
            lvl_rows = arg_table.Rows.Count;
            return lvl_rows;
        }

        /// <summary>
        /// 删除一个外部单证及其细表
        /// </summary>
        /// <param name="@arg_customid">外部单证ID</param>
        public void DelBill(Int64 arg_Bill_mid)
        {
            string m_sql, d_sql_inv;
            m_sql = "delete from billmcsamas where srcid=" + arg_Bill_mid.ToString();
            d_sql_inv = "delete from entry_bill_d where bill_m_id= " + arg_Bill_mid.ToString() + " and type='102'";

            // The three deletes are sent as one batch: billmcsamas rows by srcid, then type '102'
            // detail rows, then the master row. Detail rows of other types are not touched.
            m_sql = m_sql + "; " + d_sql_inv + "; delete from entry_bill_m where bill_m_id=" + arg_Bill_mid.ToString();
            Op.ExecuteSql(m_sql);
        }

        /// <summary>
        /// 删除客户订单单头及表身
        /// </summary>
        /// <param name="@arg_order_mid">客户订单ID</param>
        public void DeleFeeRowList(Int64 arg_fee_mid)
        {
            string m_sql, m_sql1;
            m_sql = "delete from financial_m where finance_id=" + arg_fee_mid.ToString();
            m_sql1 = "delete from financial_d where finance_id=" + arg_fee_mid.ToString() + " and type='102'";
            // All financial_m rows for the id are removed, but financial_d rows only where type is
            // '102'.
            m_sql = m_sql + "; " + m_sql1;
            Op.ExecuteSql(m_sql);
        }

        /// <summary>
        /// 保存数据
        /// </summary> 
        /// <param name="@arg_set">数据集</param>
        /// <returns>返回标识</returns>
        public int SaveData(DataSet arg_set, string arg_type)
        {
            int ret = 0;
            string m_sql = "";

            // Tables[0] must hold at least one row, or the Rows[0] access throws. A DBNull bill_no
            // and an empty one both count as missing.
            string srcno = arg_set.Tables[0].Rows[0]["bill_no"] != DBNull.Value ? arg_set.Tables[0].Rows[0]["bill_no"].ToString() : "";

            if (srcno == "")
            {
                // Only arg_type "3001" draws its number from the "Export" sequence. Any other
                // type, null included, uses "Import". An existing bill_no is never replaced.
                if (arg_type == "3001")
                {
                    arg_set.Tables[0].Rows[0]["bill_no"] = this.Op.GetBillNo("Export");
                }
                else
                {
                    arg_set.Tables[0].Rows[0]["bill_no"] = this.Op.GetBillNo("Import");
                }

            }
            // The bill number is set before the SQL is generated so that it is included in the
            // master statement. The master SQL comes before the detail SQL in the combined text.
            m_sql = this.Op.SaveSql(arg_set.Tables[0], "entry_bill_m", "bill_m_id");
            m_sql = m_sql + this.Op.SaveSql(arg_set.Tables[1], "entry_bill_d", "row_id");
            // When neither table produces SQL, nothing runs and 0 is returned.
            if (m_sql.Length > 0)
            {
                ret = this.Op.ExcStr(m_sql);
            }
            return ret;
        }

        /// <summary>
        /// 获取财务核算的合同包装费用和保险润率
        /// </summary>
        /// <returns>返回费用列表</returns>
        public DataSet Financial(Int64 arg_Bill_mid)
        {
            // Rows are matched on finance_m_id and ordered by id. The result is a DataSet, not a
            // DataTable.
            string lvl_sql = "select * from financial_d where finance_m_id=";
            lvl_sql = lvl_sql + arg_Bill_mid.ToString();
            lvl_sql = lvl_sql + " order by id";
            return Op.GetDs(lvl_sql);
        }

        // 单证是否存在
        public int Ifexist(string arg_Bill_no)
        {
            int ret = 0;
            // A null number is treated as an empty string, and single quotes are doubled so the
            // value stays inside the SQL literal.
            string lvl_sql = "select count(1) from entry_bill_m where bill_no='" + (arg_Bill_no ?? "").Replace("'", "''") + "'";

            // Returns the number of matching bills: 0 when none, and more than 1 when the number
            // is repeated.
            ret = int.Parse(Op.GetDt(lvl_sql).Rows[0][0].ToString());
            return ret;
        }

        /// <summary>
        /// 检查是否允许删除提单
        /// </summary>
        /// <param name="@arg_fee_mid">提单ID</param>
        /// <returns>1:是 0:否</returns>
        public int CanIfDeleRowList(Int64 arg_fee_mid)
        {
            System.Data.DataTable lvl_tb1;
            // Counts type '102' financial_m rows whose shpr_cons_id equals the id. The result is a
            // count, not strictly 1 or 0.
            string lvl_sql1 = "SELECT count(1) from financial_m where shpr_cons_id=" + arg_fee_mid.ToString() + " and type='102'";
            lvl_tb1 = Op.GetDt(lvl_sql1);
            // The unnamed count(1) column is read by the name Column1, so this relies on the
            // result arriving under that name.
            return int.Parse(lvl_tb1.Rows[0]["Column1"].ToString());
        }

        /// <summary>
        /// 更新邮件发送状态
        /// </summary>
        /// <param name="@arg_bill_mid">现有的业务邮件单证ID</param>
        /// <returns>0</returns>
        public int UpdateEmail(Int64 arg_bill_mid)
        {
            // Sets emailstatus to '0' on every billmcs row for the srcid and returns whatever
            // CallService.ExcStr reports.
            string @lvl_sql = "Update billmcs Set emailstatus ='0' where srcid=" + arg_bill_mid.ToString();
            return Op.ExcStr(lvl_sql);
        }

        /// <summary>
        /// 判断是否被审核过
        /// </summary>
        /// <param name="@arg_ID">传来的ID</param>
        /// <returns>返回当前操作人的用户名</returns>
        public string isAuditing(string arg_ID)
        {
            // Looks up checkby for the type '102' acquit_m row with this srcid, quoting the id the
            // same way Ifexist does.
            string lvl_sql = "select checkby from acquit_m where srcid='" + (arg_ID ?? "").Replace("'", "''") + "' and type='102'";
            return Op.GetValue(lvl_sql);
        }

        /// <summary>
        /// 设置审核标志
        /// </summary>
        /// <param name="@arg_ID">传来的ID</param>
        /// <param name="@arg_status">传来的状态</param>
        /// <returns>返回影响行数</returns>
        public int SetAuditing(string arg_ID, string arg_status)
        {
            // Placeholder {0} is the id, {1} the status and {2} the current Var.Username, which is
            // recorded as checkby. Each value has its single quotes doubled before it is formatted
            // in.
            const string m_sql = "UPDATE acquit_m SET checkby = '{2}',status='{1}' WHERE srcid='{0}' and type='102'";
            string lvl_sql = string.Format(m_sql, (arg_ID ?? "").Replace("'", "''"), (arg_status ?? "").Replace("'", "''"), (Var.Username ?? "").Replace("'", "''"));
            return Op.ExcStr(lvl_sql);
        }
    }
}
