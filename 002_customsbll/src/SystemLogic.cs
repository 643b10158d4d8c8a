/*
 * Manages user records in W_CHS_USERINFO and the login log in W_CHS_LOGININFO, sending all queries
 * through one CallService. InsertUser builds a one-row table for a new user with its id already
 * reserved; the caller edits it and passes it to SaveData. SeachrUser loads an existing user into
 * a table that can go through SaveData the same way. Ifexist checks a login name against stored
 * accounts. The log methods list, clear and summarize login records.
 */
using System;
using System.Linq;
using System.Data;
using GlobaVariable;
namespace customs_bll
{
    /// <summary>
    /// 系统管理
    /// </summary>
    public class SystemLogic
    {
        /// <summary>
        /// Created once in the constructor and shared by every method.
        /// </summary>
        private CallService op;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemLogic()
        {
            op = new CallService();
        }
        /// <summary>
        /// 初始化访问
        /// </summary>
        /// <returns></returns>
        public DataTable InsertUser()
        {
            DataTable table = new DataTable();
            // The column set a new-user form edits. SaveData passes this table to SaveSql using
            // UserInfo_ID as the key.
            table.Columns.Add("UserInfo_ID", Type.GetType("System.Int64"));
            table.Columns.Add("Status", Type.GetType("System.String"));
            table.Columns.Add("UserNo", Type.GetType("System.String"));
            //登录参数
            table.Columns.Add("LOGINNAME", Type.GetType("System.String"));
            table.Columns.Add("PSW", Type.GetType("System.String"));
            table.Columns.Add("PSWTWO", Type.GetType("System.String"));

            table.Columns.Add("UserName", Type.GetType("System.String"));
            table.Columns.Add("Telephone", Type.GetType("System.String"));
            table.Columns.Add("Org_Info", Type.GetType("System.Int64"));
            table.Columns.Add("IdNo", Type.GetType("System.Int64"));
            table.Columns.Add("T_CVALIDSDATE", Type.GetType("System.String"));
            table.Columns.Add("T_CVALIDEDATE", Type.GetType("System.String"));
            table.Columns.Add("T_CFREEZDATE", Type.GetType("System.String"));

            DataRow row = table.NewRow();
            // The id is reserved when the blank row is created, not when it is saved.
            row["UserInfo_ID"] = op.GetTableId("W_CHS_USERINFO");
            // The three date columns are strings and start from the same fixed text instead of
            // null.
            row["T_CVALIDSDATE"] = "1900-01-01";
            row["T_CVALIDEDATE"] = "1900-01-01";
            row["T_CFREEZDATE"] = "1900-01-01";
            row["UserNo"] = "";
            row["Status"] = "1";
            // A new user is assigned to the organization held in GlobaVariable.Var.Orgid.
            row["Org_Info"] = GlobaVariable.Var.Orgid;
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="arg_userid">用户id</param>
        /// <returns></returns>
        public DataTable SeachrUser(Int64 arg_userid)
        {
            string strsql = "select t.* from W_CHS_USERINFO t where t.UserInfo_id=" + arg_userid.ToString();
            return op.GetDt(strsql);
        }
        /// <summary>
        /// 保存用户信息
        /// </summary>
        /// <param name="arg_table"></param>
        /// <returns></returns>
        public int SaveData(DataTable arg_table)
        {
            int rtnvalue = 0;
            string sql = "";
            // If SaveSql produces no SQL, nothing is executed and 0 is returned.
            sql = op.SaveSql(arg_table, "W_CHS_USERINFO", "UserInfo_ID");            
            if (sql != "")
            {
                rtnvalue = op.ExcStr(sql);
            }
            return rtnvalue;
        }

        #region 判断用户账号是否已存在
        /// <summary>
        ///判断用户账号是否已存在
        /// </summary>
        /// <param name="arg_userno">用户账号</param>
        /// <returns>已存在返回1，不存在返回0</returns>
        public int Ifexist(string arg_userno)
        {
            int rtnvalue=0;
            // Null input is treated as an empty string, and quotes are doubled. Any count above
            // zero means the login name is already taken.
            string strsql = "select count(T.LOGINNAME) from W_CHS_USERINFO t where T.LOGINNAME='"+(arg_userno ?? "").Replace("'", "''")+"'";
            rtnvalue = int.Parse(op.GetDt(strsql).Rows[0][0].ToString());
            return rtnvalue;              
        }
        #endregion

        #region 查询登录日志文件
        /// <summary>
        /// 查询登录日志文件
        /// </summary>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable ReturnLog(string arg_where) 
        {
            // DECODE maps loginstatus 1 to the success label and any other value, including null,
            // to the failure label. arg_where is pasted in unchanged and must be empty or a full
            // where clause using the alias t.
            string sqlstr = "select t.LOG_USER,t.LOG_DATETIME,DECODE(t.loginstatus,1,'成功','失败') as lstatus,t.logindesc,t.PDA_ID from W_CHS_LOGININFO t " + arg_where + " order by t.log_datetime desc";
            return op.GetDt(sqlstr);
        }

        #endregion

        #region 清空日志文件
        /// <summary>
        /// 清空日志文件
        /// </summary>
        public void ClearLog()
        {
            string updatestr;
            // Has no filter, so it removes every login record.
            updatestr = "delete from W_CHS_LOGININFO t ";
            op.ExecuteSql(updatestr);
        }
        #endregion

        /// <summary>
        /// 查询在线用户
        /// </summary>
        /// <returns></returns>
        public DataTable ReturnUseLogin()
        {
            // Finds each user's latest successful login time, then returns every row whose time
            // matches one of those times. The match is on time alone, not user. For example, if
            // user A's latest success is at 10:00 and user B also has a row at 10:00, B's row is
            // returned too. DISTINCT only removes rows that are identical in all three columns.
            string sqlstr = "select distinct t.log_user,t.log_ip,t.log_datetime from w_chs_logininfo t where t.log_datetime in (select max(t.log_datetime) from w_chs_logininfo t where t.loginstatus=1 group by t.log_user)";
            return op.GetDt(sqlstr);
        }
    }
}
