/*
 * Pay adjustment forms use the same cycle as the transfer forms, against table EmpPayAdj.
 * InsertRow makes a defaulted row in memory, SaveData writes it, RetrieveRow and RetrieveList
 * read, and Audit runs P_Emp_PayAdj_approve.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace customs_bll
{
    /// <summary>
    /// 员工工资调整
    /// </summary>
    public class OparateEmpPayAdj
    {
        private CallService Op;
        /// <summary>
        /// 初始化
        /// </summary>
        public OparateEmpPayAdj()
        {
            Op = new CallService();
        }
        
        /// <summary>
        /// 插入行
        /// </summary>
        /// <returns>新加行的数据达</returns>
        public DataSet InsertRow()
        {
            // EmpPayAdjId -1 only supplies the columns; nothing is stored until SaveData.
            string sqlString = "select * from EmpPayAdj where EmpPayAdjId=-1";
            DataSet aimDsSet = Op.GetDs(sqlString);
            DataRow drRow = aimDsSet.Tables[0].NewRow();
            drRow["EmpPayAdjId"] = Op.GetTableId("EmpPayAdj");
            // Active, Sign and InsertDt get the same defaults as on the check and transfer forms.
            drRow["Active"] = "checked";
            drRow["Sign"] = "0";
            drRow["InsertDt"] = System.DateTime.Now.ToString("yyyy-MM-dd");
            aimDsSet.Tables[0].Rows.Add(drRow);
            return aimDsSet;
        }
        
        /// <summary>
        /// 审核工资调整单
        /// </summary>
        /// <param name="EmpPayAdjID">工资调整单主键</param>
        /// <returns></returns>
        public int Audit(string EmpPayAdjID)
        {
            string sqlString = "Declare @i int,@a1 int,@a2 int,@EmpTransID int,@EmpCheckID int;";
            // The check id output here is named @pEmpCheckId, while the transfer call passes it as
            // @EmpCheckId.
            sqlString += "exec P_Emp_PayAdj_approve @pEmpPayAdjId='{0}',@PropertyAStandard=@a1 output,@PropertyBStandard=@a2 output,@pEmpTransId=@EmpTransID output,@pEmpCheckId=@EmpCheckID output";
            sqlString = string.Format(sqlString, (EmpPayAdjID ?? string.Empty).Replace("'", "''"));
            return Op.ExcStr(sqlString);
        }

        /// <summary>
        /// 列表撷取
        /// </summary>
        /// <returns></returns>
        public DataTable RetrieveList(string arg_where)
        {
            string sqlstr = "select a.*,b.oastaff as countername,c.oastaff as inputname,d.DeptNm from EmpPayAdj a ";
            sqlstr += " left join EmpInfo d on a.EmpId=d.EmpId ";
            // b and c are the same staff subquery joined on counterid and on insertid, giving
            // countername and inputname; disabled reads '否' for flag '0' and '是' otherwise.
            sqlstr += " left join (select oastaffid,(case when disabled='0' then '否' else '是' end) as disabled ,OaStaff from oastaff) b on b.oastaffId = a.counterid ";
            sqlstr += " left join (select oastaffid,(case when disabled='0' then '否' else '是' end) as disabled ,OaStaff from oastaff) c on c.oastaffId = a.insertid ";
            // arg_where must be a complete condition, and it may refer to aliases a, b, c or d.
            sqlstr += " where " + arg_where;

            return Op.GetDt(sqlstr);
        }

        /// <summary>
        /// 撷取员工异动记录
        /// </summary>
        /// <param name="Arg_TableId">记录主键</param>
        /// <returns></returns>
        public DataSet RetrieveRow(long Arg_TableId)
        {
            // The long key is placed in the SQL unquoted.
            string sqlv = "select * from EmpPayAdj where EmpPayAdjId=" + Arg_TableId.ToString();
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

            // Empty SQL returns 0 without executing anything. Only a positive count accepts the
            // changes, and an exception returns -1 with the rows still marked as changed.
            sql = Op.SaveSql(Arg_Set.Tables[0], "EmpPayAdj", "EmpPayAdjId");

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
