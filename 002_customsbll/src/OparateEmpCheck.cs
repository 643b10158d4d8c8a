/*
 * Creates, approves, lists and saves employee check forms as SQL text through a CallService
 * instance. InsertRow prepares a new row in memory, SaveData writes it, and Audit runs the
 * approval procedure for one form by its id.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace customs_bll
{
    /// <summary>
    /// 员工考核
    /// </summary>
    public class OparateEmpCheck
    {
        private CallService Op;
        /// <summary>
        /// 初始化
        /// </summary>
        public OparateEmpCheck()
        {
            Op = new CallService();
        }
        
        /// <summary>
        /// 插入行
        /// </summary>
        /// <returns>新加行的数据达</returns>
        public DataSet InsertRow()
        {
            // EmpCheckId -1 is used only to get back the EmpCheck columns; the new row is held in
            // memory until SaveData.
            string sqlString = "select * from EmpCheck where EmpCheckId=-1";
            DataSet aimDsSet = Op.GetDs(sqlString);
            DataRow drRow = aimDsSet.Tables[0].NewRow();
            drRow["EmpCheckId"] = Op.GetTableId("EmpCheck");
            drRow["Active"] = "checked";
            drRow["Sign"] = "0";
            drRow["InsertDt"] = System.DateTime.Now.ToString("yyyy-MM-dd");
            aimDsSet.Tables[0].Rows.Add(drRow);
            return aimDsSet;
        }
        
        /// <summary>
        /// 审核考核单
        /// </summary>
        /// <param name="EmpCheckID">考核单主键</param>
        /// <returns></returns>
        public int Audit(string EmpCheckID)
        {
            // The procedure's output parameters are bound to local variables declared in the same
            // batch. The id is passed as a quoted literal with single quotes doubled.
            string sqlString = "Declare @a1 int,@a2 int,@EmpTransID int;exec P_Emp_Check_approve @pEmpCheckId='{0}',@PropertyAStandard=@a1 output,@PropertyBStandard=@a2 output,@pEmpTransId=@EmpTransID output";
            sqlString = string.Format(sqlString, (EmpCheckID ?? string.Empty).Replace("'", "''"));
            return Op.ExcStr(sqlString);
        }

        /// <summary>
        /// 列表撷取
        /// </summary>
        /// <returns></returns>
        public DataTable RetrieveList(string arg_where)
        {
            string sqlstr = "select * from EmpCheck c ";

            // disabled is shown as '否' when the staff flag is '0', and as '是' otherwise.
            sqlstr += " left join (select oastaffid,(case when disabled='0' then '否' else '是' end) as disabled from oastaff) b on b.oastaffId = c.insertid ";
            sqlstr += " left join ";
            // row_number, ordered by InsertDt descending, numbers each employee's EmpTrans rows
            // newest first, and rownum=1 keeps only the newest TransLabel. Checks for employees
            // with no EmpTrans still appear through the left join, with TransLabel null.
            sqlstr += " (select a.EmpId,b.TransLabel from EmpInfo a left join (select *,row_number()over(partition by EmpId order by InsertDt desc) as rownum from EmpTrans) b ";
            sqlstr += " on a.EmpId=b.EmpId where b.rownum=1) d on c.EmpId=d.EmpId";
            sqlstr += " where " + arg_where;

            return Op.GetDt(sqlstr);
        }

        /// <summary>
        /// 撷取员工考核记录
        /// </summary>
        /// <param name="Arg_TableId">记录主键</param>
        /// <returns></returns>
        public DataSet RetrieveRow(long Arg_TableId)
        {
            string sqlv = "select * from EmpCheck where EmpCheckId=" + Arg_TableId.ToString();
            DataSet ds = new DataSet();
            ds = Op.GetDs(sqlv);
            return ds;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="Arg_Set"></param>
        /// <returns></returns>
        public int SaveData(DataSet Arg_Set)
        {
            string sql = "";
            int icount = 0;

            // The save rule is the same as for the other forms: empty SQL returns 0, changes are
            // accepted only on a positive count, and an exception returns -1.
            sql = Op.SaveSql(Arg_Set.Tables[0], "EmpCheck", "EmpCheckId");

            if (sql.Length > 0)
            {
                try
                {
                    icount = Op.ExcStr(sql);
                    if (icount > 0)
                    {
                        Arg_Set.AcceptChanges();
                    }
                }

                catch (Exception)
                {
                    icount = -1;
                }
            }

            return icount;
        }
    }

}
