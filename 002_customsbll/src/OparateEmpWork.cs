/*
 * Reads and saves one employee's EmpWork rows as a plain DataTable. RetrieveList selects every row
 * for one empid. SaveData sends the table's changes back keyed on empworkid.
 */
using System;
using System.Linq;
using System.Data;

namespace customs_bll
{
    public class OparateEmpWork
    {
        CallService Op = null;
        public OparateEmpWork()
        {
            Op = new CallService();
        }

        /// <summary>
        /// 档案列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable RetrieveList(string arg_where)
        {
            // arg_where is an empid value, not a condition: null becomes an empty string and each
            // single quote is doubled, so a'b becomes 'a''b'.
            string sql = "select * from EmpWork where  empid='" + (arg_where ?? "").Replace("'", "''") + "'";
            return Op.GetDt(sql);
        }
       /// <summary>
       /// 存档
       /// </summary>
       /// <param name="Arg_table"></param>
       /// <returns></returns>
        
        public int SaveData(DataTable Arg_table)
        {
            string lpSql = "";
            int li_rt = 0;
             lpSql = Op.SaveSql(Arg_table, "empWork", "empworkid");
                if (lpSql.Length > 0)
                {
                    try
                    {
                        li_rt = Op.ExcStr(lpSql);
                        // AcceptChanges runs only after a positive ExcStr result; an exception
                        // returns -1 and leaves the rows pending.
                        if (li_rt > 0)
                        {
                            Arg_table.AcceptChanges();
                        }
                    }
                    catch (Exception)
                    {
                        li_rt = -1;
                    }
                }
                return li_rt;
        }
    }
}
