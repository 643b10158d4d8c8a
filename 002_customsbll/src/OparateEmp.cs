/*
 * Reads and writes employee records and contracts as SQL text through a CallService created for
 * each instance. InsertEmpRow builds a defaulted row in memory, the caller edits it, and
 * SaveEmpData writes it through Op.SaveSql and Op.ExcStr. RetrieveEmpRow loads an existing row in
 * the same shape. The list methods append arg_where after "where" as it stands, so it must be a
 * complete SQL condition.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace customs_bll
{
    /// <summary>
    /// 员工管理
    /// </summary>
    /// <time>20150908</time>
    public class OparateEmp
    {
        private CallService Op;
        /// <summary>
        /// 初始化
        /// </summary>
        public OparateEmp()
        {
            Op = new CallService();
        }

        /// <summary>
        /// 判断员工编号是否存在
        /// </summary>
        /// <time>20150908</time>
        /// <param name="Arg_No">员工编号</param>
        /// <returns>int</returns>
        public int IsExist(string Arg_No)
        {
            // Single quotes are doubled and null becomes an empty code, so the value stays one
            // string literal. int.Parse throws if the returned text is not a number, and any count
            // above 0 means the code exists.
            return int.Parse(Op.GetValue("select count(1) from EmpInfo where EmpNo='" + (Arg_No ?? string.Empty).Replace("'", "''") + "'"));
        }

        /// <summary>
        /// 插入员工信息
        /// </summary>
        /// <time>20150908</time>
        public DataSet InsertEmpRow()
        {
            long tableid = 0;
            // EmpId '-1' is used only to get back the EmpInfo columns. The new row is added in
            // memory, and nothing is stored until SaveEmpData.
            string sqlv = "select * from EmpInfo where EmpId='-1'";
            DataSet ds = Op.GetDs(sqlv);
            DataRow dr = ds.Tables[0].NewRow();
            tableid = Op.GetTableId("EmpInfo");

            dr["EmpId"] = tableid;
            dr["Sign"] = "0";
            dr["DeptId"] = "136";//初次进行数据录入时，都安排到总经办部门中
            dr["State"] = "在职";
            dr["Sex"] = "女";
            dr["InsertId"] = GlobaVariable.Var.Username;
            dr["Label"] = "正式员工";
            dr["InsertDt"] = System.DateTime.Now.ToString("yyyy-MM-dd");
            ds.Tables[0].Rows.Add(dr);
            return ds;
        }

        /// <summary>
        /// 列表撷取员工信息
        /// </summary>
        /// <time>20150908</time>
        /// <returns>DataTable</returns>
        public DataTable RetrieveEmpList(string arg_where)
        {
            string sqlstr = "select EmpId,EmpNo,EmpNm,State from EmpInfo where " + arg_where;

            return Op.GetDt(sqlstr);
        }

        /// <summary>
        /// 列表撷取员工合同信息
        /// </summary>
        /// <time>20150908</time>
        /// <returns>DataTable</returns>
        public DataTable RetrieveEmpContractList(string arg_where)
        {
            string sqlstr = "select a.EmpContractId,b.EmpNm";
            // Style 120 gives yyyy-mm-dd hh:mi:ss, and Varchar(10) keeps only the yyyy-mm-dd date
            // part.
            sqlstr += ",Convert(Varchar(10),a.BeginDt,120) as BeginDt";
            sqlstr += ",Convert(Varchar(10),a.EndDt,120) as EndDt";
            sqlstr += ",a.ContractTime,a.ProbationPeriod";
            sqlstr += ",Convert(Varchar(10),a.ProbationPeriodEndDt,120) as ProbationPeriodEndDt";
            sqlstr += "  from EmpContract a inner join EmpInfo b";
            sqlstr += "  on a.EmpId=b.EmpId where " + arg_where;

            return Op.GetDt(sqlstr);
        }

        /// <summary>
        /// 生日提醒
        /// </summary>
        /// <time>20160218</time>
        /// <returns></returns>
        public DataTable BirthdayRemind(string arg_where)
        {
            string sqlstr = "select * from ";
            sqlstr += "(select b.EmpNm as 姓名,'生日' as 提醒类型,'过生日了' as 备注";
            sqlstr += ",Convert(Varchar(10),isnull(a.BirthdayDt,getdate()),120) as 日期";
            sqlstr += "  from EmpInfo a left join OaStaff b ";
            sqlstr += "  on a.OaStaffId=b.OaStaffId where b.Disabled ='0') as s ";
            // Characters 6 to 10 of yyyy-mm-dd are mm-dd, so a birthday matches on month and day
            // in any year.
            sqlstr += "where substring(日期,6,5)=substring(Convert(Varchar(10),getdate(),120),6,5)";
            return Op.GetDt(sqlstr);
        }

        /// <summary>
        /// 员工合同到期提醒
        /// </summary>
        /// <time>20160218</time>
        /// <returns></returns>
        public DataTable EmpContRemind(string arg_where)
        {
            string sqlstr = "select * from ";
            sqlstr += "(select c.EmpNm as 姓名,'合同到期' as 提醒类型,'员工合同将在3天内到期' as 备注";
            // The reminder date is EndDt when the contract ends today, one day before EndDt when
            // it ends tomorrow, and two days before EndDt otherwise. A contract ending two days
            // ahead therefore gives today, so it shows on each of its last three days. One ending
            // five days ahead gives a date three days ahead and does not match.
            sqlstr += ",(case when Datediff(day,getdate(),EndDt)=0 then Convert(Varchar(10),EndDt,120) when Datediff(day,getdate(),EndDt)=1 then Convert(Varchar(10),dateadd(day,-1,EndDt),120) else Convert(Varchar(10),dateadd(day,-2,EndDt),120) end) as 日期";
            // Only each employee's contract with the latest BeginDt is considered.
            sqlstr += "  from (select max(BeginDt) as beg,EmpId from EmpContract group by EmpId) b inner join ";
            sqlstr += "  EmpContract a on a.EmpId=b.EmpId and a.BeginDt=b.beg left join empinfo c ";
            sqlstr += " on a.EmpId=c.EmpId) d ";
            sqlstr += "where 日期=Convert(Varchar(10),getdate(),120)";

            return Op.GetDt(sqlstr);
        }
        
        /// <summary>
        /// 撷取员工信息
        /// </summary>
        /// <time>20150914</time>
        /// <param name="Arg_TableId">记录主键</param>
        /// <returns></returns>
        public DataSet RetrieveEmpRow(long Arg_TableId)
        {
            string sqlv = "select * from EmpInfo where EmpId=" + Arg_TableId.ToString();
            DataSet ds = new DataSet();
            ds = Op.GetDs(sqlv);
            return ds;
        }
                
        /// <summary>
        /// 删除用户信息
        /// </summary>
        /// <time>20160125</time>
        /// <param name="arg_Userid">员工主键</param>
        public void DelUser(long arg_Userid)
        {
            // Removing a user only sets Disabled to 1 on the OAStaff row with the given id; no
            // EmpInfo row is touched.
            string sqlv = "update OAStaff set Disabled=1 where OAStaffId=" + arg_Userid.ToString();
            Op.ExcStr(sqlv);
        }

        /// <summary>
        /// 删除员工合同
        /// </summary>
        /// <param name="arg_EmpContractid">合同主键</param>
        public void DelEmpContract(string arg_EmpContractid)
        {
            // Unlike DelUser, this deletes the contract row itself.
            string sqlv = "Delete EmpContract where EmpContractId='" + (arg_EmpContractid ?? string.Empty).Replace("'", "''") + "'";
            Op.ExcStr(sqlv);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <time>20150916</time>
        /// <param name="Arg_Set"></param>
        /// <returns></returns>
        public int SaveEmpData(DataSet Arg_Set)
        {
            string sql = "";
            int icount = 0;

            // An empty string from SaveSql means there is nothing to save, and the method then
            // returns 0 without executing anything.
            sql = Op.SaveSql(Arg_Set.Tables[0], "EmpInfo", "EmpId");

            if (sql.Length > 0)
            {
                try
                {
                    icount = Op.ExcStr(sql);
                    if (icount > 0)
                    {
                        // Changes are accepted only after a positive count, so after 0 or an
                        // exception the rows keep their changed state and can be saved again.
                        Arg_Set.AcceptChanges();
                    }
                }

                catch (Exception)
                {
                    // -1 marks an exception; 0 means nothing was sent or nothing was affected.
                    icount = -1;
                }
            }

            return icount;
        }
    }
}
