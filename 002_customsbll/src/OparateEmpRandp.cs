/*
 * Manages EmpRandp records through the CallService held in Op. InsertRow builds a blank unsaved
 * row, and RetrieveList and RetrieveRow read existing rows. SaveData writes an edited DataSet
 * back, and Audit sets one record's status to 'C'. The usual cycle is InsertRow or RetrieveRow,
 * then edits, then SaveData on that same DataSet, because SaveData reads only Tables[0].
 */
using System;
using System.Linq;
using System.Data;

namespace customs_bll
{
    public class OparateEmpRandp
    {
        CallService Op = null;
        public OparateEmpRandp()
        {
            // Each instance creates its own CallService, and every method goes through it.
            Op = new CallService();
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public DataSet InsertRow()
        {
            // The condition 1<>1 matches no row, so the query returns only the columns and yields
            // an empty table with the right schema for the new row.
            string l_sql = "select * from  EmpRandp where 1<>1";
            DataSet l_ds = Op.GetDs(l_sql);
            DataRow l_row = l_ds.Tables[0].NewRow();
            l_row["EmpRandpID"] = Op.GetTableId("EmpRandp");
            // New records start with status "N"; Audit later moves them to 'C'.
            l_row["endflag"] = "N";
            l_row["Remark"] = "";
            l_row["Status"] = "N";
            // Stored as text at minute precision, not as a DateTime.
            l_row["Updated"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
            l_ds.Tables[0].Rows.Add(l_row);
            return l_ds;
        }
        public int Audit(string EmpRandpID)
        {
            string sql = "update EmpRandp set status='C' where  EmpRandpID={0}";
            long l_id;
            // A non-numeric id such as "12a" returns 0 without touching the database; "42" becomes
            // "...where EmpRandpID=42".
            if (!long.TryParse(EmpRandpID, out l_id))
            {
                return 0;
            }
            sql = string.Format(sql, l_id);
            return Op.ExcStr(sql);
        }

        /// <summary>
        /// 档案列表
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable RetrieveList(string arg_where)
        {
            // The 1=1 lets arg_where be empty or begin with "and ...", since it is appended
            // exactly as given.
            string sql = "select * from EmpRandp where 1=1 " + arg_where;
            return Op.GetDt(sql);
        }
        /// <summary>
        /// 档案
        /// </summary>
        /// <param name="Arg_TableId"></param>
        /// <returns></returns>
        public DataSet RetrieveRow(long Arg_TableId)
        {
            string sql = "select * from EmpRandp where EmpRandpID=" + Arg_TableId.ToString();
            DataSet l_ds = new DataSet();
            l_ds = Op.GetDs(sql);
            return l_ds;
        }
        /// <summary>
        /// 存档
        /// </summary>
        /// <param name="Arg_Set"></param>
        /// <returns></returns>
        public int SaveData(DataSet Arg_Set)
        {
            string lpSql = "";
            int li_rt = 0;
            lpSql = Op.SaveSql(Arg_Set.Tables[0], "EmpRandp", "EmpRandpID");
            if (lpSql.Length > 0)
            {
                try
                {
                    li_rt = Op.ExcStr(lpSql);
                    if (li_rt > 0)
                    {
                        // Runs only when ExcStr returns a positive value and resets the rows'
                        // RowState to Unchanged; on 0 or -1 the edits stay pending in the DataSet.
                        Arg_Set.AcceptChanges();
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
