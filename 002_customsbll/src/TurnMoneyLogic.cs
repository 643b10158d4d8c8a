/*
 * Creates, reads, saves, soft-deletes and audits rows of the T_TurnMoneyMain table through one
 * CallService that the constructor creates and every method shares. A new record starts in
 * InsertRow, which shapes an empty table with IniTurnMoney and fills one row with defaults.
 * SaveData then assigns a bill number if none is set and runs the statement that Op.SaveSql builds
 * from the table. Deleting only sets Istate to '0', and RetrieveRowList and RetrieveRow read only
 * Istate='1' rows. Text and ids placed into SQL go through QuoteSql or NumberSql where those
 * helpers are called.
 */
using Customs_Bll;
using System;
using System.Data;
using System.Linq;
using GlobaVariable;

namespace customs_bll
{
    public class TurnMoneyLogic
    {
        /// <summary>
        /// One service object per instance supplies the server date, table ids, bill numbers and
        /// all SQL execution.
        /// </summary>
        CallService Op;


        public TurnMoneyLogic()
        {
            Op = new CallService();
        }
        
        
        /// <summary>
        /// 初始化TurnMoney信息
        /// </summary>
        /// <param name="arg_table">初始化TurnMoney信息数据表</param>
        
        
        public void IniTurnMoney(DataTable arg_table)
        {
            // The table must not already have these columns, since DataTable rejects a duplicate
            // column name with an exception.
            arg_table.Columns.Add("IID", Type.GetType("System.Int64"));
            arg_table.Columns.Add("Icompanyid", Type.GetType("System.String"));
            arg_table.Columns.Add("Iadddatetime", Type.GetType("System.DateTime"));
            arg_table.Columns.Add("Idatetime", Type.GetType("System.DateTime"));
            arg_table.Columns.Add("Istate", Type.GetType("System.Int32"));
            arg_table.Columns.Add("Iusercode", Type.GetType("System.Int32"));
            arg_table.Columns.Add("Ioutcheck1", Type.GetType("System.String"));
            arg_table.Columns.Add("Iauditingtime", Type.GetType("System.String"));
            arg_table.Columns.Add("Iauditinger", Type.GetType("System.String"));
            arg_table.Columns.Add("Ioutcheckledger", Type.GetType("System.String"));
            arg_table.Columns.Add("Iremarks", Type.GetType("System.String"));
            arg_table.Columns.Add("Ibillno", Type.GetType("System.String"));
            arg_table.Columns.Add("Istatus", Type.GetType("System.String"));
            arg_table.Columns.Add("Iincheck1", Type.GetType("System.String"));
            arg_table.Columns.Add("Iincheckledger", Type.GetType("System.String"));
            arg_table.Columns.Add("Iassociatedbill", Type.GetType("System.String"));
            arg_table.Columns.Add("Iauditing", Type.GetType("System.String"));
        }
        
        
        /// <summary>
        /// 插入TurnMoney
        /// </summary>
        /// <returns>新的TurnMoney数据表</returns>
        
        
        public DataSet InsertRow()
        {
            long lID;
            // The date comes from the server, not the local clock; the yyyy-MM-dd format drops the
            // time, and the string is converted when it is stored in the DateTime columns.
            string sDate = Op.GetServerDate().ToString("yyyy-MM-dd");
            DataSet Ds = new DataSet();
            DataTable MainTable = new DataTable();


            IniTurnMoney(MainTable);
            Ds.Tables.Add(MainTable);
            DataRow MainRow = MainTable.NewRow();
            
            
            // The IID is fetched before saving, so the new row's key is known on the client.
            lID = Op.GetTableId("T_TurnMoneyMain");
            MainRow["IID"] = lID;
            // Company "1" matches the filter in RetrieveRowList, Iauditing "0" is the value
            // SetAuditing later changes, and Istate 1 keeps the row visible to the Istate='1'
            // queries.
            MainRow["Icompanyid"] = "1";
            MainRow["Iauditinger"] = GlobaVariable.Var.Username;
            MainRow["Iauditing"] = "0";
            MainRow["Iadddatetime"] = sDate;
            MainRow["Idatetime"] = sDate;
            MainRow["Istatus"] = "1";
            MainRow["Istate"] = 1;


            MainTable.Rows.Add(MainRow);
            
            
            return Ds;
        }
        
        
        /// <summary>
        /// 检索TurnMoney列表
        /// </summary>
        /// <param name="arg_where">过滤条件</param>
        /// <returns>TurnMoney数据表</returns>
        
        
        public DataTable RetrieveRowList(string arg_where)
        {
            string Tmp_sql;


            // arg_where is inserted verbatim between two conditions, so it must be empty or start
            // with a connector, e.g. " and Ibillno like 'A%'"; results are ordered newest first.
            Tmp_sql = "SELECT * from T_TurnMoneyMain where Istate='1' " + arg_where + " and Icompanyid='1' ORDER BY  Iadddatetime desc ";


            return Op.GetDt(Tmp_sql);
        }


        /// <summary>
        /// 检索某一TurnMoney

        /// </summary>
        /// <param name="arg_TurnMoneyid">TurnMoneyid</param>

        /// <returns>输出集</returns>


        public DataSet RetrieveRow(long arg_TurnMoneyid)
        {
            string Tmp_sql;
            Tmp_sql = "SELECT * from  T_TurnMoneyMain where Istate='1' and IID=" + arg_TurnMoneyid.ToString();

            DataSet Tmp_Ds = new DataSet();
            // Copy detaches the result from any DataSet it may already belong to, because a
            // DataTable can be added to only one DataSet.
            DataTable Tmp_Table = Op.GetDt(Tmp_sql).Copy();

            Tmp_Ds.Tables.Add(Tmp_Table);

            return Tmp_Ds;
        }
        
        
        /// <summary>
        /// 删除TurnMoney
        /// </summary>
        /// <param name="arg_TurnMoneyid">TurnMoneymainid</param>

        public void DelBill(long arg_TurnMoneyid)
        {
            string Tmp_sql;


            // The row is kept; only Istate changes to '0'.
            Tmp_sql = "UPDATE T_TurnMoneyMain SET Istate='0' WHERE Iid=" + arg_TurnMoneyid.ToString();


            Op.ExecuteSql(Tmp_sql);
        }
        
        
        /// <summary>
        /// 保存TurnMoney
        /// </summary>
        /// <param name="arg_set">被保存的数据</param>
        /// <returns>0表示成功</returns>
        
        
        public int SaveData(DataSet arg_set)
        {
            int Tmp_ret = 0;
            string Tmp_sql = "";
            string Tmp_BillNo;
            // Only the first row of the first table is read, and DBNull and empty text both count
            // as having no number.
            Tmp_BillNo = (arg_set.Tables[0].Rows[0]["Ibillno"] == System.DBNull.Value) ? "" : arg_set.Tables[0].Rows[0]["Ibillno"].ToString();
            if (Tmp_BillNo == "")
            {
                // The number is set before SaveSql so the generated statement includes it.
                arg_set.Tables[0].Rows[0]["Ibillno"] = Op.GetBillNo("TURNMONEYMAIN");
            }
            Tmp_sql = Op.SaveSql(arg_set.Tables[0], "T_TurnMoneyMain", "IID");
            // Empty SQL means nothing to save, so 0 is returned without calling the database;
            // otherwise ExcStr's result is returned unchanged.
            if (Tmp_sql.Length > 0)
            {
                Tmp_ret = Op.ExcStr(Tmp_sql);
            }
            return Tmp_ret;
        }

        /// <summary>
        /// 判断单号是否存在
        /// </summary>
        /// <param name="arg_billno">单号</param>
        /// <returns>0=不存在，1=存在</returns>


        public int Ifexist(string arg_billno)
        {
            int Tmp_DrRet = 0;
            string Tmp_DtSql;
            // O'Neil is sent as O''Neil. Istate is not filtered, so deleted bills still count, and
            // the raw count is returned, so duplicates give more than 1.
            Tmp_DtSql = "select count(1) from T_TurnMoneyMain where Ibillno='" + QuoteSql(arg_billno) + "'";
            Tmp_DrRet = int.Parse(Op.GetDt(Tmp_DtSql).Rows[0][0].ToString());


            return Tmp_DrRet;
        }


        public string isAuditing(string  arg_ID)
        {
            // A non-numeric id becomes NULL, so the comparison matches no row.
            return Op.GetValue("SELECT Iauditing from T_TurnMoneyMain where Iid =" + NumberSql(arg_ID) + "");
        }


        public int SetAuditing(string arg_ID, string arg_status)
        {
            // {0} takes the id and {1} the status; Iauditingtime comes from the database server's
            // clock.
            string Tmp_sql = "UPDATE T_TurnMoneyMain SET Iauditing = '{1}', Iauditingtime = getdate() where Iid = {0}";

            Tmp_sql = string.Format(Tmp_sql, NumberSql(arg_ID), QuoteSql(arg_status));

            return Op.ExcStr(Tmp_sql);
        }


        private static string QuoteSql(string arg_value)
        {
            // Null stays null, which string.Format writes as empty text.
            return arg_value == null ? null : arg_value.Replace("'", "''");
        }


        private static string NumberSql(string arg_value)
        {
            long Tmp_value;
            // Round-tripping through long turns " 42" into "42", while "12abc" or an empty string
            // yields the SQL literal NULL.
            return long.TryParse(arg_value, out Tmp_value) ? Tmp_value.ToString() : "NULL";
        }
    }
}
