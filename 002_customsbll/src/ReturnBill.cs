/*
 * Creates, loads, saves and deletes return bills, each made of one header row in J_Return_M and
 * detail rows in U_Return_List, sending every query and id request through one CallService.
 * InsertRow builds a DataSet with a header schema holding one new row and an empty detail schema.
 * AddDetail fills that detail table, and SaveData turns both tables into SQL and runs it as one
 * batch. SaveData reads the header from Tables[0] and the details from Tables[1], and RetrieveRow
 * returns stored bills in that same order, so a loaded bill can be edited and passed straight
 * back. The remaining methods run single queries for counts, sums and the ischeck flag.
 */
using System;
using System.Linq;
using System.Data;

namespace customs_bll
{
    /// <summary>
    /// 退运申请流程
    /// </summary>
    public class ReturnBill
    {

        /// <summary>
        /// Created once in the constructor and used by every method.
        /// </summary>
        private CallService Op;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReturnBill()
        {
            Op = new CallService();
        }
        /// <summary>
        /// 初始化主表
        /// </summary>
        /// <param name="arg_table">表名</param>
        public void IniReturn_M(DataTable arg_table)
        {
            // Adds the columns to the caller's table in place, so the table must not already have
            // columns with these names. DataTable column names are unique, and calling this twice
            // on one table throws.
            arg_table.Columns.Add("RetrunM_ID", Type.GetType("System.Int64"));
            arg_table.Columns.Add("Importer", Type.GetType("System.Int64"));
            arg_table.Columns.Add("Remark", Type.GetType("System.String"));
            arg_table.Columns.Add("Status", Type.GetType("System.String"));
            arg_table.Columns.Add("ApplyDate", Type.GetType("System.DateTime"));
            arg_table.Columns.Add("IsAccord", Type.GetType("System.Int32"));
            arg_table.Columns.Add("IsTrace", Type.GetType("System.Int32"));
            arg_table.Columns.Add("ReturnReason", Type.GetType("System.String"));
            arg_table.Columns.Add("ImporterName", Type.GetType("System.String"));
            arg_table.Columns.Add("AccordReason", Type.GetType("System.String"));
            arg_table.Columns.Add("GoodsAdress", Type.GetType("System.String"));
            arg_table.Columns.Add("FinancialNo", Type.GetType("System.String"));
            arg_table.Columns.Add("BillNo", Type.GetType("System.String"));
            arg_table.Columns.Add("DriverInfo", Type.GetType("System.String"));
            arg_table.Columns.Add("CarInfo", Type.GetType("System.String"));
            arg_table.Columns.Add("GoodsAdressBe", Type.GetType("System.String"));
            arg_table.Columns.Add("OutPort", Type.GetType("System.String"));
            // GoodsAdressBe and EntPorttime are typed as strings, so InsertRow stores fixed
            // timestamp text in them.
            arg_table.Columns.Add("EntPorttime", Type.GetType("System.String"));

        }
        /// <summary>
        /// 初始化退运统计表
        /// </summary>
        /// <param name="arg_table"></param>
        public void IniReturn_D(DataTable arg_table)
        {
            // The detail schema for a new bill; RetrunM_ID links each row to its header. InPort
            // and InPortReqdate are typed Int32 here.
            arg_table.Columns.Add("ReturnList_ID", Type.GetType("System.Int64"));
            arg_table.Columns.Add("RetrunM_ID", Type.GetType("System.Int64"));
            arg_table.Columns.Add("CustomerSchedule_ID", Type.GetType("System.Int64"));
            arg_table.Columns.Add("Status", Type.GetType("System.String"));
            arg_table.Columns.Add("IsTrace", Type.GetType("System.Int32"));
            arg_table.Columns.Add("InPort", Type.GetType("System.Int32"));
            arg_table.Columns.Add("InPortReqdate", Type.GetType("System.Int32"));
            arg_table.Columns.Add("Goods", Type.GetType("System.String"));
            arg_table.Columns.Add("CustomerNo", Type.GetType("System.String"));
            arg_table.Columns.Add("FinancialNo", Type.GetType("System.String"));
        }




        /// <summary>
        /// 插入空记录
        /// </summary>
        /// <returns></returns>
        public  DataSet InsertRow()
        {
            Int64 intid;
            // Takes the time from the service rather than the local clock. It is formatted once so
            // Remark and ApplyDate get the same stamp. ApplyDate is a DateTime column, so the text
            // is converted when assigned.
            string strdate = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
            DataSet set = new DataSet();
            DataTable table = new DataTable();
            DataTable dt = new DataTable();
            IniReturn_M(table);
            IniReturn_D(dt);
            // The order matters: SaveData reads Tables[0] as the header and Tables[1] as the
            // details.
            set.Tables.Add(table);
            set.Tables.Add(dt);
            DataRow row = table.NewRow();
            // The header id is reserved before saving, so AddDetail can link detail rows to it
            // while the bill is still unsaved.
            intid = Op.GetTableId("J_Return_M");

            row["FinancialNo"] = "(系统自动生成)";
            row["IsTrace"] = 1;
            row["RetrunM_ID"] = intid;
            row["Status"] = "1";
            row["ImporterName"] = GlobaVariable.Var.Username;
            row["Remark"] = strdate;
            row["ApplyDate"] = strdate;
            // Both string date columns start from the same fixed text instead of null.
            row["GoodsAdressBe"] = "1900-01-01 00:00:00";
            row["EntPorttime"] = "1900-01-01 00:00:00";

            // Only the header gets a row; the detail table stays empty until AddDetail fills it.
            table.Rows.Add(row);
            return set;
        }

        #region 查询退运审报信息
        /// <summary>
        /// 查询退运申请返回DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable RetrieveRowList(string arg_where)
        {
            // arg_where is pasted in unchanged. It must be empty or a full clause starting with
            // "where" that can use the alias t. Results are sorted with the newest apply date
            // first.
            string strsql = "select *  from J_Return_M t " + arg_where + " order by t.applydate desc";
            return Op.GetDt(strsql);
        }
        /// <summary>
        /// 查询退运单信息
        /// </summary>
        /// <param name="arg_Return_MID">退运单主键ID</param>
        /// <returns></returns>
        public DataSet RetrieveRow(Int64 arg_Return_MID)
        {

            string strsql = "select  t.* from J_Return_M t where t.RetrunM_ID=" + arg_Return_MID.ToString();
            // The detail query returns more columns than IniReturn_D defines, such as Reqid and
            // SendBill. A loaded detail table therefore has a wider schema than a new one.
            string str = "select t.ReturnList_ID, t.Reqid, t.SendBill, t.InPort, t.InPortReqdate, t.IsAccord,t.CustomerNo,t.RuleReason,t.RuleReasoncustomer," +
            "t.Goods,t.Status,t.FinancialNo,t.IsTrace,t.Retrunm_Id,t.Dicstorewarehouseid,t.Furwardingcompanyid,t.Dictransitorwarehouseid,t.CustomerSchedule_ID  " +
            "from U_Return_List t where t.RetrunM_ID=" + arg_Return_MID.ToString() + ";";
            DataSet set = new DataSet();
            // Copy gives tables that no other DataSet owns. DataSet.Tables.Add throws for a table
            // that already belongs to a DataSet.
            DataTable dtM = Op.GetDt(strsql).Copy();
            DataTable dtD = Op.GetDt(str).Copy();
            // Named after their source tables and added header first, matching the order SaveData
            // expects.
            dtM.TableName = "J_Return_M";
            dtD.TableName = "U_Return_List";
            set.Tables.Add(dtM);
            set.Tables.Add(dtD);
            return set;
        }
        #endregion
        #region 插入退运单号
        /// <summary>
        /// 插入退运单号
        /// </summary>
        /// <param name="arg_table">表名（明细）</param>
        /// <param name="arg_Return_Mid">退运单主键ID</param>
        /// <param name="arg_row"></param>
        /// <returns></returns>
        public int AddDetail(DataTable arg_table, Int64 arg_Return_Mid, DataRow[] arg_row)
        {
            DataRow[] rows = null;
            DataRow row = null;

            foreach (DataRow row_detail in arg_row)
            {
                // Skips any selected row whose CustomerSchedule_ID is already in the table, so
                // selecting the same item twice adds only one detail row.
                rows = arg_table.Select("CustomerSchedule_ID=" + row_detail["CustomerSchedule_ID"].ToString());
                if (rows.Length == 0)
                {
                    row = arg_table.NewRow();
                    row["RetrunM_ID"] = arg_Return_Mid;
                    // Each added row gets its own new id from the service, so one call is made per
                    // added row.
                    row["ReturnList_ID"] = Op.GetTableId("U_Return_List");
                    row["Goods"] = row_detail["Goods"];
                    row["CustomerNo"] = row_detail["CustomerNo"];
                    row["FinancialNo"] = row_detail["FinancialNo"];
                    row["IsTrace"] = row_detail["IsTrace"];
                    row["InPort"] = row_detail["InPort"];
                    row["InPortReqdate"] = row_detail["InPortReqdate"];
                    row["CustomerSchedule_ID"] = row_detail["CustomerSchedule_ID"];
                    row["Status"] = "1";
                    arg_table.Rows.Add(row);
                }
            }
            // Returns the total row count, not the number added. For example, 2 existing rows plus
            // 3 selected rows, one of them a duplicate, gives 4.
            return arg_table.Rows.Count;
        }
        #endregion
        #region 删除退运单
        /// <summary>
        /// 删除退运单，以及相关的子表数据
        /// </summary>
        /// <param name="arg_customid"></param>
        public void DelBill(Int64 arg_customid)
        {
            string Updatestr;
            //删除子表通关单登记数据
            string sql = "delete from U_Return_List t where t.RetrunM_ID=" + arg_customid.ToString();
            //删除主表被退运登记数据
            string SQL = "delete from J_Return_M  t where t.RetrunM_ID=" + arg_customid.ToString()+";";
            // Detail rows are deleted before the header, and both statements are joined into one
            // batch for a single ExecuteSql call.
            Updatestr = sql + "\r\n" + SQL;
            Op.ExecuteSql(Updatestr);
        }
        #endregion

        #region 保存退运单头表及明细数据
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="arg_set"></param>
        /// <returns>成功返回1失败返回0</returns>
        public int SaveData(DataSet arg_set)
        {
            int rtnvalue = 0;
            string sql = "";
            // A BillNo is only generated when the field is null or empty, so saving an existing
            // bill again keeps its number.
            string arg = (arg_set.Tables[0].Rows[0]["BillNo"] != DBNull.Value ? arg_set.Tables[0].Rows[0]["BillNo"].ToString() : "");
            if (arg == "")
            {
                arg_set.Tables[0].Rows[0]["BillNo"] = Op.GetBillNo("J_Return_M");
            }
            // The header and detail SQL are joined into one batch. If both SaveSql calls return
            // empty text, ExcStr is never called and 0 is returned.
            sql = Op.SaveSql(arg_set.Tables[0], "J_Return_M", "RetrunM_ID");
            sql += Op.SaveSql(arg_set.Tables[1], "U_Return_List", "ReturnList_ID");
            if (sql.Length > 0)
            {
                rtnvalue = Op.ExcStr(sql);
            }
            return rtnvalue;
        }
        #endregion

        #region 判断账册编码是否已经存在
        /// <summary>
        /// 判断账册编码是否已经存在
        /// </summary>
        /// <param name="arg_financial_no">账册编码</param>
        /// <returns>已存在返回1，不存在返回0</returns>
        public int Ifexist(string arg_financial_no)
        {
            int rtnvalue = 0;
            // Null input is treated as an empty string. Single quotes are doubled so the value
            // stays inside the SQL literal. The raw count is returned, so any value above zero
            // means the number is already used.
            string strsql = "select count(t.FinancialNo) from J_Return_M t where t.FinancialNo='" + (arg_financial_no ?? "").Replace("'", "''") + "'";
            rtnvalue = int.Parse(Op.GetDt(strsql).Rows[0][0].ToString());
            return rtnvalue;
        }
        #endregion
        /// <summary>
        /// 判断当前退运单是否可以被删除
        /// </summary>
        /// <param name="arg_BorrowID">被退运单id</param>
        /// <returns></returns>
        public int CanIfDeleRowList(Int64 arg_BorrowID)
        {
            DataTable dt;
            // Returns the number of detail rows under the header. The caller decides from this
            // count whether the bill can be deleted.
            string strsql = "select count(0) as num  from U_Return_List t where t.RetrunM_ID=" + arg_BorrowID.ToString() + ";";
            dt = Op.GetDt(strsql);
            return  int.Parse(dt.Rows[0]["num"].ToString());
        }

        #region 计算退运单明细中已报
        /// <summary>
        /// 计算退运单明细中已报
        /// </summary>
        /// <param name="arg_csid"></param>
        /// <returns>已退运的备案信息</returns>
        public DataTable Still_Amt(Int64 arg_csid)
        {
            // Sums Goods per sendbill for one CustomerSchedule_ID across all saved return bills,
            // including the bill being edited if it has been saved.
            string strsql = "select t.sendbill ,sum(t.Goods) amt from U_Return_List t where t.customerschedule_id=" +
                arg_csid.ToString() + " group by t.sendbill ";
            return Op.GetDt(strsql);
        }
        #endregion
        /// <summary>
        /// 判断退运单是否被使用
        /// </summary>
        /// <param name="arg_ID">账册id</param>
        /// <returns></returns>
        public string isAuditing(string arg_ID)
        {
            long id;
            // If parsing fails, id stays 0, so non-numeric input queries RetrunM_ID=0 instead of
            // throwing.
            long.TryParse(arg_ID, out id);
            return Op.GetValue("select t.ischeck from J_Return_M t where t.RetrunM_ID=" + id.ToString() + ";");
        }

        /// <summary>
        /// 设置退运单使用 1是 0否
        /// </summary>
        /// <param name="arg_ID">账册ID</param>
        /// <param name="arg_status">使用（1）||不使用（0）</param>
        /// <returns>合格通关单编码是否成功</returns>
        public int SetAuditing(string arg_ID, string arg_status)
        {
            long id;
            long status;
            long.TryParse(arg_ID, out id);
            // Both values fall back to 0 when parsing fails. For example, ("12", "x") sets ischeck
            // to 0 on bill 12. In the format string, {0} is the id and {1} is the status.
            long.TryParse(arg_status, out status);
            string strsql = "update J_Return_M t set t.ischeck={1} where t.RetrunM_ID={0}";
            strsql = string.Format(strsql, id, status);
            return Op.ExcStr(strsql);
        }
    }
}
