/*
 * Builds, loads, saves, deletes and checks rows of the import_billdoc table through one
 * CallService instance. InsertRow lays out a fresh table with IniBorrow's columns, fills one row
 * with a new key and default values, and returns it in a DataSet. After editing, SaveData takes
 * that DataSet back, fills custombrants from GetBillNo when it is empty, and hands table 0 to
 * SaveSql. The remaining methods each run one statement keyed on ibilldocid or ibilldocnumber.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GlobaVariable;


namespace customs_bll
{
    public class BorrowLogic
    {
        /// <summary>
        /// Created once in the constructor and used by every method, so each BorrowLogic instance
        /// holds its own CallService.
        /// </summary>
        private CallService Op;
        public BorrowLogic() { this.Op = new CallService(); }
        /// <summary>
        /// Adds the eighteen columns of an import bill row, with their types, to the given table. A
        /// table that already has any of these names throws DuplicateNameException, so pass a fresh
        /// table, as InsertRow does.
        /// </summary>
        public void IniBorrow(DataTable arg_table)
        {
            arg_table.Columns.Add("ibilldocid", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("ibilldocnumber", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("signdate", System.Type.GetType("System.String"));
            arg_table.Columns.Add("serverstatus", System.Type.GetType("System.String"));
            arg_table.Columns.Add("initdate", System.Type.GetType("System.DateTime"));
            arg_table.Columns.Add("totalcharges", System.Type.GetType("System.Double"));
            arg_table.Columns.Add("customno", System.Type.GetType("System.Double"));
            arg_table.Columns.Add("llorg", System.Type.GetType("System.String"));
            arg_table.Columns.Add("createtime", System.Type.GetType("System.String"));
            arg_table.Columns.Add("bankaccount", System.Type.GetType("System.String"));
            arg_table.Columns.Add("legalqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("dump2", System.Type.GetType("System.String"));
            arg_table.Columns.Add("custombrants", System.Type.GetType("System.String"));
            arg_table.Columns.Add("weight", System.Type.GetType("System.String"));
            arg_table.Columns.Add("taxcode", System.Type.GetType("System.String"));
            arg_table.Columns.Add("brandid", System.Type.GetType("System.String"));
            arg_table.Columns.Add("others", System.Type.GetType("System.String"));
            arg_table.Columns.Add("dump1", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// 初始化新行
        /// </summary>
        /// <returns></returns>
        public DataSet InsertRow()
        {
            long result;
            // The date comes from GetServerDate rather than the local clock. It feeds signdate as
            // an eight-digit yyyyMMdd string and initdate as the same day with the time cut to
            // midnight.
            DateTime now = Op.GetServerDate();
            string nowdate = now.ToString("yyyyMMdd");
            DataSet re_set = new DataSet();
            DataTable re_table = new DataTable();
            IniBorrow(re_table);
            re_set.Tables.Add(re_table);
            
            DataRow re_row = re_table.NewRow();
            // The key is taken now, before any save, so the row already carries the ibilldocid
            // that SaveData later passes to SaveSql as the key column.
            result = Op.GetTableId("IMPORT_BILLDOC");
            re_row["ibilldocid"] = result;
            re_row["serverstatus"] = "1";
            re_row["createtime"] = Var.Username;
            re_row["dump1"] = "0";
            re_row["signdate"] = nowdate;
            re_row["initdate"] = now.Date;            
            re_row["brandid"] = "进口报关申办";  
            re_row["dump2"] = "无";
            re_row["customno"] = 1;  
            // The single row is added before returning, so callers read and edit it as
            // Tables[0].Rows[0].
            re_table.Rows.Add(re_row);
            return re_set;
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable RetrieveRowList(string arg_where)
        {
            string sql_str = @"select ibilldocid,ibilldocnumber,inspectiondate,llorg,totalcharges,totalweight,totalpackage,serverstatus 
                               from import_billdoc where "
                             + arg_where 
                             + @" order by createtime desc";
            return Op.GetDt(sql_str);
        }
        /// <summary>
        /// 检出一行
        /// </summary>
        /// <param name="arg_Borrowid"></param>
        /// <returns></returns>
        public DataSet RetrieveRow(long arg_Borrowid)
        {
            string sql_str = " select * from import_billdoc where ibilldocid=" + arg_Borrowid.ToString();

            DataSet re_set = new DataSet();
            // Copy gives a table that belongs to no DataSet, which Tables.Add needs; adding a
            // table that already belongs to a set throws. When no bill has the id, the table has
            // no rows.
            DataTable re_table = Op.GetDt(sql_str).Copy();
            re_set.Tables.Add(re_table);
            return re_set;
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="arg_Borrowid"></param>
        public void DelBill(long arg_Borrowid)
        {
            string sql_str = @"delete from import_billdoc where ibilldocid=" + arg_Borrowid.ToString();
            Op.ExecuteSql(sql_str); 
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="arg_set"></param>
        /// <returns></returns>
        public int SaveData(DataSet arg_set)
        {
            int result = 0;
            string sql_str = "";
            string str_temp = "";
            // Only the first row of the first table is checked. A DBNull or empty custombrants is
            // filled from GetBillNo before the SQL is built, so the new number is written in the
            // same save.
            str_temp = arg_set.Tables[0].Rows[0]["custombrants"]!=System.DBNull.Value? arg_set.Tables[0].Rows[0]["custombrants"].ToString():"";
            if (str_temp == "")
            {
                arg_set.Tables[0].Rows[0]["custombrants"] = Op.GetBillNo("IMPBILLNO");
            }
            sql_str = Op.SaveSql(arg_set.Tables[0], "import_billdoc", "ibilldocid");
            // When SaveSql builds no statement, nothing runs and 0 is returned.
            if (sql_str.Length > 0)
            { result = Op.ExcStr(sql_str); }
            return result;
        }
        /// <summary>
        /// 检查是是否存在
        /// </summary>
        /// <param name="arg_Borrowno"></param>
        /// <returns></returns>
        public int Ifexist(string arg_Borrowno)
        {
            int result = 0;
            // Single quotes are doubled so the number stays one SQL literal, e.g. a'b becomes
            // 'a''b', and null is searched as an empty string. The count is read from the first
            // cell.
            string sql_str = @"select count(ibilldocnumber) from import_billdoc where ibilldocnumber='" + (arg_Borrowno ?? "").Replace("'", "''") + @"'";
            result = int.Parse(Op.GetDt(sql_str).Rows[0][0].ToString());
            return result;
        }
        /// <summary>
        /// 检查是否已经审核
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <returns></returns>
        public string isAuditing(string arg_ID)
        {
            // long.Parse throws FormatException on a non-numeric id, so only a number reaches the
            // query.
            return Op.GetValue(@"select serverstatus from import_billdoc where ibilldocid=" + long.Parse(arg_ID).ToString() + @"");
        }
        /// <summary>
        /// 设置审核标示
        /// </summary>
        /// <param name="arg_ID"></param>
        /// <param name="arg_status"></param>
        /// <returns></returns>
        public int SetAuditing(string arg_ID, string arg_status)
        {
            string sql_str = @"update import_billdoc set serverstatus={1} where ibilldocid={0}";

            // Both arguments are parsed to long before formatting. For example, arg_ID "15" with
            // arg_status "2" gives set serverstatus=2 where ibilldocid=15, and a non-numeric value
            // throws before any SQL runs.
            sql_str = string.Format(sql_str, long.Parse(arg_ID),long.Parse(arg_status)); 

            return Op.ExcStr(sql_str);
        }

    }
}
