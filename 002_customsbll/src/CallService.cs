/*
 * Wraps a single web-service proxy so client code can log in, run SQL on the server, fetch reports
 * and manage server files through one object. Each instance builds its own proxy pointed at
 * Var.url. Most query and report results arrive as compressed byte arrays that ByteToDataset turns
 * back into DataSets, and ReturnZipBuffer does the reverse for uploads. Login and GetOrgInfo fill
 * static fields of Var, such as Userno, Userid and Username, that later calls read, so they must
 * run first. InsertSql, UpdateSql and DeleteSql turn the pending row changes of a DataTable into
 * SQL text, which SaveSql joins and SaveRow sends through ExcStr.
 */
using System;
using System.Text;
using System.Threading;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Windows.Forms;
using customs_bll.customswebservice;
using GlobaVariable;
using System.Runtime.Serialization.Formatters.Binary;
using CompressDataSet;
using CompressDataSet.Common;
namespace customs_bll
{
    /// <summary>
    /// Holds no state besides the proxy. All user and organization data is written to the static
    /// Var class, so every instance sees the same session values.
    /// </summary>
    public class CallService
    {
        #region 设置连接Web服务
        /// <summary>
        /// The proxy every method here calls. It is created once per instance and reused, so all
        /// calls share its Url and Timeout.
        /// </summary>
        private customservice Service;
        /// <summary>
        /// 设置连接
        /// </summary>
        public CallService()
        {
            Service = new customservice();
            // Var.url is read only here, so changing it later does not redirect an existing
            // instance; a new CallService must be created.
            Service.Url = Var.url;
            // The timeout is set once and applies to every call made through this proxy, including
            // the report, backup and compression calls below, each of which blocks the caller
            // until it returns.
            Service.Timeout = 1200000;

        }
        #endregion
        #region 登陆

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="userno"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public int Login(string userno, string pwd)
        {
            int result = 0;
            DataTable d = new DataTable();
            // Only the first table of the reply is used. Its row count becomes the result, so zero
            // means no match, and in that case no Var field is touched.
            d = Service.Login(userno, pwd).Tables[0];
            result = d.Rows.Count;
            if (result > 0)
            {
                // Each column is copied into Var for the rest of the session. long.Parse throws if
                // userid or workgroupid is empty or not numeric, and the exception leaves Login
                // with some Var fields already set.
                Var.ifaudit = d.Rows[0]["ifaudit"].ToString();
                Var.iftab = d.Rows[0]["iftab"].ToString();
                Var.ifdel = d.Rows[0]["ifdel"].ToString();
                Var.Userid = long.Parse(d.Rows[0]["userid"].ToString());
                Var.Userno = d.Rows[0]["userno"].ToString();
                Var.Username = d.Rows[0]["username"].ToString();
                // The password exactly as passed in is kept in Var.userpwd; it is not a value read
                // back from the server.
                Var.userpwd = pwd;
                Var.UserStatus = d.Rows[0]["userstatus"].ToString();
                Var.Workgroupid = long.Parse(d.Rows[0]["workgroupid"].ToString());
                // A database null in salesrole becomes an empty string.
                Var.SalesRole = d.Rows[0]["salesrole"] == System.DBNull.Value ? "" : d.Rows[0]["salesrole"].ToString();
                // The registration check runs only after a user row matched, so it can never turn
                // a failed login into a success.
                string IsReg = Service.IsReg();
                if (IsReg == "0")
                {
                    // 99 replaces the row count when IsReg answers "0". The Var fields have
                    // already been filled by then, so callers must test for 99 before treating the
                    // user as logged in.
                    return 99;
                }

            }

            // Otherwise the number of matching rows is returned, for example 1 when exactly one
            // user row matched.
            return result;

        }

        #endregion

        #region IP地址
        public string IPaddress()
        {
            return Service.IPaddress();
        }

        #endregion

        #region 修改用户密码
        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="oldpwd">原密码</param>
        /// <param name="newpwd">新密码</param>
        /// <returns>0：成功，1：旧密码失败，2：旧密码错误</returns>
        public int ModfiyPwd(string oldpwd, string newpwd)
        {
            string strSQL;
            // The old password is part of the WHERE clause, so a wrong old password matches no row
            // and nothing changes. Var.Userno must already have been set by Login.
            strSQL = "update uf_tab_user set password = '" + SqlQuote(newpwd) + "' where userno = '" + SqlQuote(Var.Userno) + "' and password= '" + SqlQuote(oldpwd) + "'";
            // The result is passed through unchanged from the server call.
            return Service.ExecuteSql(strSQL);
        }
        #endregion 修改用户密码

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlQuote(string value)
        {
            // Each single quote is doubled so the value stays inside its quoted literal, e.g.
            // O'Neil becomes O''Neil. Null stays null, and concatenating null into the SQL text
            // yields the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取表序号(原表中字段必须为id)
        /// </summary>
        /// <param name="arg_tablename"></param>
        /// <returns></returns>
        public long GetTableId(String arg_tablename)
        {
            return Service.GetTableId(arg_tablename);
        }
        /// <summary>
        /// 获取序号（规则见数据字典表）
        /// </summary>
        /// <param name="arg_type"></param>
        /// <returns></returns>
        public string GetBillNo(string arg_type)
        {
            return Service.GetBillNo(arg_type);
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="arg_sql"></param>
        /// <returns></returns>
        public int ExcStr(String arg_sql)
        {
            // The reply is expected in the form count|status, for example 3|OK.
            string reply = Service.ExcStr(arg_sql);
            // A reply without '|' makes parts[1] throw IndexOutOfRangeException, and a non-numeric
            // first part makes int.Parse throw FormatException.
            string[] parts = reply.Split('|');
            int count = int.Parse(parts[0]);
            string status = parts[1];

            // Any status other than exactly OK is only written to the log. The count is still
            // returned, so callers see a failure only through the count or the log.
            if (status != "OK")
            {

                LogTool.WriteEduAppLog(status, "");
            }

            return count;
        }


        /// <summary>
        /// 取得服务器日期
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerDate()
        {
            return Service.GetServerDate();
        }
        /// <summary>
        /// 获得一个DataTable
        /// </summary>
        /// <param name="tempStrSQL"></param>
        /// <returns></returns>
        public DataTable GetDt(string tempStrSQL)
        {
            // Only the first table is kept; if the decoded DataSet has no tables, Tables[0]
            // throws.
            return ByteToDataset(Service.ReturnDataTable(tempStrSQL)).Tables[0];
        }
        /// <summary>
        /// 获得一个DataSet
        /// </summary>
        /// <param name="tempStrSQL"></param>
        /// <returns></returns>
        public DataSet GetDs(string tempStrSQL)
        {
            // Uses the same server call and decoding as GetDt but keeps every table of the result.
            return ByteToDataset(Service.ReturnDataTable(tempStrSQL));
        }
        /// <summary>
        /// 执行Sql语句
        /// </summary>
        /// <param name="tempStrSQL"></param>
        /// <returns></returns>
        public int ExecuteSql(string tempStrSQL)
        {
            return Service.ExecuteSql(tempStrSQL);
        }

        /// <summary>
        /// 获取登陆单位信息
        /// </summary>
        public void GetOrgInfo()
        {
            // Var.Orgno must be set before this call; its value is passed through SqlQuote.
            string strleft = "select * from uf_tab_organization where orgno = '" + SqlQuote(Var.Orgno) + "' ";
            DataTable dt = GetDt(strleft);
            // When no organization row matches, the Var organization fields keep their previous
            // values, and the three lookups below still run.
            if (dt.Rows.Count > 0)
            {
                Var.Curshortname = dt.Rows[0]["ShortName"].ToString();
                Var.Fullname = dt.Rows[0]["Fullname"].ToString();
                // long.Parse throws if orgid is empty or not numeric.
                Var.Orgid = long.Parse(dt.Rows[0]["orgid"].ToString());
                Var.Englishname = dt.Rows[0]["Englishname"].ToString();
                Var.Address = dt.Rows[0]["Address"].ToString();
                Var.Tel = dt.Rows[0]["Tel"].ToString();
                Var.Fax = dt.Rows[0]["Fax"].ToString();
                Var.Email = dt.Rows[0]["Email"].ToString();
                Var.EndDate = dt.Rows[0]["EndDate"].ToString();
                Var.isTry = dt.Rows[0]["isTry"].ToString();
            }
            // Var.Userid is a long written straight into the text, so it needs no quoting. Login
            // must have set it first, or the lookup uses whatever value it holds.
            Var.UserCs = GetDt("select c.csid from uf_tab_log_userkh a"
                + " join uf_tab_customs c on a.customsid = c.customsid"
                + " where a.userid = " + Var.Userid + "");
            // codetype and codename are selected twice, so the cached table carries both the
            // original column names and the aliases sType and sCodeName.
            Var.SysCodeTable = GetDt("select codetype, codeid, codename, codetype as sType, codename as sCodeName from uf_tab_syscode");
            // These three tables stay cached in Var until GetOrgInfo runs again.
            Var.Feetable = GetDt("select ServiceItemCode, ServiceItemName, isCS, accountingrate, Price from t_bs_SysService");
        }
        /// <summary>
        /// 字节转DataSet
        /// </summary>
        /// <param name="zipBuffer"></param>
        /// <returns></returns>
        private DataSet ByteToDataset(byte[] zipBuffer)
        {
            // Reverses ReturnZipBuffer. The bytes are decompressed, deserialized with
            // BinaryFormatter into a DataSetSurrogate and then converted back into a DataSet, so
            // both sides must use the same surrogate type and compression.
            CompressionHelper cs = new CompressionHelper();
            byte[] bytedata = cs.DecompressToBytes(zipBuffer);
            BinaryFormatter formatter = new BinaryFormatter();
            // The as cast yields null when the payload is not a DataSetSurrogate, and the next
            // line then throws NullReferenceException.
            DataSetSurrogate surrogate = formatter.Deserialize(new MemoryStream(bytedata)) as DataSetSurrogate;
            DataSet ds = surrogate.ConvertToDataSet();
            return ds;
        }
        /// <summary>
        /// 查欠款
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <returns></returns>
        public DataTable Still_Amt(string arg_csno)
        {
            // Only the first table of the reply is returned.
            return ByteToDataset(Service.Still_Amt(arg_csno)).Tables[0];
        }
        /// <summary>
        /// 添加操作日志
        /// </summary>
        public void InsertLog(string arg_oparatememo)
        {
            // The user name comes from Var.Username, set by Login. The computer name and IP are
            // read from Var as they stand.
            Service.InsertLog(Var.Username, Var.Computername, Var.ComputerIp, arg_oparatememo);
        }
        /// <summary>
        /// 统计报表（收入统计、支出统计）
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet GatheringSummary(string arg_csno,string arg_bgdate,string arg_eddate)
        {
            // The date strings are forwarded unchanged; nothing on this side parses or checks
            // them.
            return ByteToDataset(Service.GatheringSummary(arg_csno, arg_bgdate, arg_eddate));
        }
        #region 费用及利润汇总表
        /// <summary>
        /// 支出统计
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet PaySummary(string arg_csno, string arg_bgdate, string arg_eddate)
        {
            return ByteToDataset(Service.PaySummary(arg_csno, arg_bgdate, arg_eddate));
        }
        /// <summary>
        /// 利润统计
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet Profits(string arg_csno, string arg_bgdate, string arg_eddate)
        {
            return ByteToDataset(Service.Profits(arg_csno, arg_bgdate, arg_eddate));
        }
        #endregion 费用及利润汇总表

        #region 单报单统计
        public DataSet ReceiveReport(string arg_csno, string arg_bgdate, string arg_eddate, string arg_feetype)
        {
            // Takes the same three filters as the summaries above plus a fee type, all forwarded
            // unchanged.
            return ByteToDataset(Service.ReceiveReport(arg_csno, arg_bgdate, arg_eddate, arg_feetype));
        }
        #endregion 单报单统计

        /// <summary>
        /// 操作动态
        /// </summary>
        public void InsertTrend(Int64 arg_userid,
            String arg_tile, String arg_memo)
        {
            // Unlike InsertLog, the user id is supplied by the caller instead of being read from
            // Var.
            Service.InsertTrend(
                arg_userid, arg_tile, arg_memo);
        }
        #region 另存报关单

        /// <summary>
        /// 另存为报关单
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <returns></returns>
        public Int64 SaveAs(Int64 arg_customsid)
        {
            // Returns the id produced by the server call, unchanged.
            return Service.SaveAs(arg_customsid);
        }

        #endregion 另存报关单

        #region 报关单另存
        /// <summary>
        /// 报关单通过复选框选择单号另存
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_customno"></param>
        /// <param name="arg_type"></param>
        /// <returns></returns>
        public Int64 ComstomSaveAs(Int64 arg_customsid, string arg_customno, string arg_type)
        {
            return Service.ComstomSaveAs(arg_customsid, arg_customno, arg_type);
        }
        #endregion 报关单另存

        #region 自定义报表
        /// <summary>
        /// 获取报表数据
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_sql"></param>
        /// <returns></returns>
        public DataSet CustomReport(Int64 arg_customsid, string arg_sql)
        {
            // Every occurrence of the placeholder F__ID in the report SQL is replaced with the id.
            // For example, "where customsid = F__ID" with id 42 becomes "where customsid = 42".
            // The rest of the SQL runs as given.
            string tempsql = arg_sql.Replace("F__ID", arg_customsid.ToString());
            return GetDs(tempsql);
        }

        /// <summary>
        /// 获取升级文件
        /// </summary>
        /// <param name="bytes"></param>
        public void InsertUpdateFile(byte[] bytes)
        {
            // The bytes are sent as they are, without the compression that BatchAdd applies.
            Service.InsertUpdateFile(bytes);
        }
        /// <summary>
        /// 插入备案单附件
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_AttachName"></param>
        /// <param name="arg_bytes"></param>
        public void InsertDecMarkLob(string arg_customsid, string arg_AttachName, byte[] arg_bytes)
        {
            // The attachment bytes are sent uncompressed together with the id and name, both as
            // strings.
            Service.InsertDecMarkLob(arg_customsid, arg_AttachName, arg_bytes);
        }
        #endregion 自定义报表

        /// <summary>
        /// 取服务器版本
        /// </summary>
        /// <returns></returns>
        public int GetVersion()
        {
            return Service.GetVersion();
        }
        /// <summary>
        /// 备份数据库（服务器端），返回备份文件
        /// </summary>
        /// <returns></returns>
        public string BackupDataBase()
        {
            return Service.BackupDataBase();
        }
        /// <summary>
        /// 查询注册信息
        /// </summary>
        /// <param name="arg_cupid"></param>
        public string RegCompute(string arg_cupid)
        {
            string reg = "";
            DataTable dt = null;

            // The cup_id value is passed through SqlQuote before it is placed in the literal.
            dt = GetDt(" select reg_str from uf_tab_app_cupid where cup_id = '" + SqlQuote(arg_cupid) + "'");
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is read.
                reg = dt.Rows[0]["reg_str"].ToString();
            }
            else
            {
                // When no row matches, a fixed message text is returned instead of a registration
                // string, so callers can tell the two cases apart only by comparing against that
                // text.
                reg = "SE_CUPID不存在";				
            }
            return reg;
        }

        #region 费用处理
        /// <summary>
        /// 生成报关单费用
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="arg_username"></param>
        public void GetCsFee(Int64 arg_customsid, String arg_username)
        {
            Service.GetCsFee(arg_customsid, arg_username);
        }
        
        /// <summary>
        /// 确认收费
        /// </summary>
        /// <param name="arg_fee_did"></param>
        public void SetValidFee(Int64 arg_fee_did)
        {
            Service.SetValidFee(arg_fee_did);
        }
        #endregion 费用处理
        #region 利润明细
        /// <summary>
        /// 利润明细
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <returns></returns>
        public DataSet Profit_Detail(Int64 arg_customsid)
        {
            return ByteToDataset(Service.Profit_Detail(arg_customsid));
        }
        #endregion 利润明细

        #region 获得一个结果集的第1行第1列的值，用于一件代理客户端的用户密码修改
        /// <summary>
        ///获得一个结果集的第1行第1列的值，用于一件代理客户端的用户密码修改
        /// </summary>
        /// <param name="tempStrSQL"></param>
        /// <returns></returns>
        public string GetValue(string tempStrSQL)
        {
            // This call goes to ReturnString rather than ReturnDataTable, so the value arrives as
            // a plain string with no decompression step.
            return Service.ReturnString(tempStrSQL);
        }

        #endregion

        /// <summary>
        /// 应收汇总
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet ReceiveSum(string arg_csno, string arg_bgdate, string arg_eddate)
        {
            // ReceiveSum and PaySum call the same server method and differ only in the last
            // argument: "1" here for receivables, "0" in PaySum for payables.
            return ByteToDataset(Service.SumStillAmt(arg_csno,arg_bgdate,arg_eddate,"1"));
        }
        /// <summary>
        /// 应付汇总
        /// </summary>
        /// <param name="arg_csno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet PaySum(string arg_csno, string arg_bgdate, string arg_eddate)
        {
            return ByteToDataset(Service.SumStillAmt(arg_csno, arg_bgdate, arg_eddate, "0"));
        }


        /// <summary>
        /// 查询账户发生金额
        /// </summary>
        /// <param name="arg_accountno"></param>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet Account_Log(string arg_accountno, string arg_bgdate, string arg_eddate)
        {
            // The account number and dates are forwarded unchanged, and the reply is decoded like
            // the other reports.
            return ByteToDataset(Service.Account_Log(arg_accountno, arg_bgdate, arg_eddate));
        }

        /// <summary>
        /// 统计区间的净利润
        /// </summary>
        /// <param name="arg_bgdate"></param>
        /// <param name="arg_eddate"></param>
        /// <returns></returns>
        public DataSet NetProfits(string arg_bgdate, string arg_eddate)
        {
            return ByteToDataset(Service.NetProfits(arg_bgdate, arg_eddate));
        }
        #region 压缩包
        #region 解压
        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="data"></param>
        /// <param name="direct"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int Decompress(byte[] data, string direct, string fileName)
        {
            // These file and folder methods pass paths and names straight to the service. Nothing
            // is checked or normalized on this side, so direct and fileName must already be in the
            // form the service accepts.
            return Service.Decompress(data, direct, fileName);
        }
        #endregion 解压
        #region 打压缩包
        /// <summary>
        /// 打压缩包
        /// </summary>
        /// <param name="direct"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public byte[] Compress(string direct, string fileName)
        {
            return Service.Compress(direct, fileName);
        }
        #endregion 打压缩包
        #region 判断文件是否存在
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="direct"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FileExists(string direct, string fileName)
        {
            return Service.FileExists(direct, fileName);
        }
        #endregion
        #region 粗鲁级删除文件
        /// <summary>
        /// 粗鲁级删除文件
        /// </summary>
        /// <param name="direct"></param>
        /// <param name="fileName"></param>
        public void DelFile(string direct, string fileName)
        {
            Service.DelFile(direct, fileName);
        }
        #endregion
        #region 修改文件名
        public void RenameFile(string direct, string olefilename, string newfilename)
        {
            Service.RenameFile(direct, olefilename, newfilename);
        }
        #endregion
        #region 获取文件列表
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public DataTable GetFiles(string direct)
        {
            // The file list comes back compressed like the query results, so it goes through
            // ByteToDataset, and only the first table is kept.
            return ByteToDataset(Service.GetFiles(direct)).Tables[0];
        }
        #endregion
        #region 创建文件夹
        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public int CreateFolder(string direct)
        {
            return Service.CreateFolder(direct);
        }
        #endregion
        #region 删除文件夹
        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public int DelFolder(string direct)
        {
            return Service.DelFolder(direct);
        }
        #endregion
        #region 获取文件夹列表
        /// <summary>
        /// 获取文件夹列表
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public string[] GetDirectories(string direct)
        {
            // Unlike GetFiles, the folder list arrives as a plain string array with no decoding
            // step.
            return Service.GetDirectories(direct);

        }
        #endregion
        #region 重算
        public void ComputeData(string arg_type)
        {
            Service.ComputeData(arg_type);
        }

        #endregion
        #region 文件夹重命名
        /// <summary>
        /// 文件夹重命名
        /// </summary>
        /// <param name="olefilename"></param>
        /// <param name="newfilename"></param>
        /// <returns></returns>
        public int RenameFolder(string olefilename, string newfilename)
        {
            // Unlike RenameFile, no directory argument is given, so both names are passed to the
            // service as they are.
            return Service.RenameFolder(olefilename, newfilename);
        }
        #endregion
        #endregion
        #region 统计费用
        public DataSet StatFee(String arg_csno,
            String arg_orderno, String arg_billdate_bg,
            String arg_billdate_ed, String arg_bgdate,
            String arg_eddate, string arg_Feetype, string arg_stype)
        {
            // All eight filters are forwarded as strings in the order the service takes them.
            return ByteToDataset(Service.StatFee(arg_csno,
                arg_orderno, arg_billdate_bg,
                arg_billdate_ed, arg_bgdate,
                arg_eddate, arg_Feetype, arg_stype));
        }

        /// <summary>
        /// 插入操作
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public String InsertSql(DataTable arg_table, string tablename, string keyname)
        {
            // Counts the rows processed. The column list is built only while it is 0, that is from
            // the first added row, since every row has the same columns.
            int I = 0;
            StringBuilder columns = new StringBuilder();
            StringBuilder sb = new StringBuilder();
            string val;
            StringBuilder tempstrvalue = new StringBuilder();

            // Only rows in the Added state are used here; modified and deleted rows are handled by
            // UpdateSql and DeleteSql.
            DataRow[] addedRows = arg_table.Select(null, null, DataViewRowState.Added);
            foreach (DataRow c in addedRows)
            {
                StringBuilder strval = new StringBuilder("");
                foreach (DataColumn dc in arg_table.Columns)
                {
                    // Columns ending in ___I are left out of the INSERT; UpdateSql uses them only
                    // to build its WHERE clause.
                    if (!dc.ColumnName.EndsWith("___I"))
                    {
                        if (I == 0)
                        {
                            columns.Append(dc.ColumnName);
                            columns.Append(",");
                        }
                        // DBNull gives an empty string from ToString, so both DBNull and an empty
                        // string are written as NULL.
                        if (c[dc] == null || c[dc].ToString().Length == 0)
                        {
                            val = "NULL";
                        }
                        else
                        {
                            if (dc.DataType.Name == "String")
                            {
                                // Quotes inside the text are doubled, the same escaping SqlQuote
                                // performs.
                                val = "'" + c[dc].ToString().Replace("'", "''") + "'";
                            }
                            else if (dc.DataType.Name == "DateTime")
                            {
                                // Written as year-month-day with 24-hour time inside quotes. The
                                // quoted dashes in the format keep the separator a literal '-'
                                // whatever the current culture.
                                val = "'" + Convert.ToDateTime(c[dc]).ToString("yyyy'-'MM'-'dd HH:mm:ss") + "'";
                            }
                            else
                            {
                                // All other types are written with their ToString and no quotes.
                                val = c[dc].ToString();
                            }
                        }
                        strval.Append(val);
                        strval.Append(",");
                    }

                }
                tempstrvalue.Append("(");
                // Substring drops the trailing comma of this row's value list.
                tempstrvalue.Append(strval.ToString().Substring(0, strval.Length - 1));
                tempstrvalue.Append("),");
                I++;

            }

            string columnname;
            string values;
            // columns stays empty when there are no added rows, so the method returns an empty
            // string rather than a statement.
            if (columns.Length > 0)
            {
                columnname = columns.ToString().Substring(0, columns.Length - 1);
                // Trims the last comma so all rows form one statement. For example, rows (1,'a')
                // and (2, empty name) give INSERT INTO t (id,name) VALUES (1,'a'),(2,NULL).
                values = tempstrvalue.ToString().Substring(0, tempstrvalue.Length - 1);
                sb.Append("INSERT INTO ");
                sb.Append(tablename);
                sb.Append(" (");
                sb.Append(columnname);
                sb.Append(") VALUES ");
                sb.Append(values);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public String UpdateSql(DataTable arg_table, string tablename, string keyname)
        {
            String val = "";
            StringBuilder sb = new StringBuilder();
            String tempkeyvalue = "";
            String tempkeyname = "";
            // Only rows in the ModifiedCurrent state are turned into UPDATE statements.
            DataRow[] modifiedRows = arg_table.Select(null, null, DataViewRowState.ModifiedCurrent);
            foreach (DataRow c in modifiedRows)
            {
                StringBuilder strsql = new StringBuilder("");
                // The WHERE text is rebuilt for every row.
                tempkeyname = "";
                foreach (DataColumn dc in arg_table.Columns)
                {
                    // keyname is a comma list. Wrapping both sides in commas makes the match
                    // whole-name and case-insensitive: with keyname "id,lineno", column ID matches
                    // but idx does not.
                    if (("," + keyname.ToLower() + ",").Contains("," + dc.ColumnName.ToLower() + ","))
                    {
                        if (dc.DataType.Name == "String" || dc.DataType.Name == "DateTime")
                        {
                            // String and DateTime keys are quoted with doubled inner quotes. The
                            // key value is read from the current version of the row.
                            tempkeyvalue = "'" + c[dc].ToString().Replace("'", "''") + "'";

                        }
                        else
                        {
                            tempkeyvalue = c[dc].ToString();
                        }
                        if (tempkeyname != "")
                        {
                            tempkeyname += " and ";
                        }
                        // When keyname lists a column such as id___I, the WHERE names it as id
                        // with the ___I column's value, so the id column itself can be edited and
                        // the row is still found by the value kept in id___I.
                        if (dc.ColumnName.EndsWith("___I"))
                        {
                            tempkeyname += dc.ColumnName.Replace("___I", "") + "=" + tempkeyvalue;
                        }
                        else
                        {
                            tempkeyname += dc.ColumnName + "=" + tempkeyvalue;
                        }
                    }
                    // A column goes into SET only if it is not a ___I column and its current value
                    // differs from the original under Equals. DBNull equals DBNull, so a null that
                    // stayed null is skipped.
                    if (!dc.ColumnName.EndsWith("___I") && (!c[dc, DataRowVersion.Current].Equals(c[dc, DataRowVersion.Original])))
                    {
                        // Uses the same NULL, quoting and date rules as InsertSql.
                        if (c[dc] == null || c[dc].ToString().Length == 0)
                        {
                            val = "NULL";
                        }
                        else
                        {
                            if (dc.DataType.Name == "String")
                            {
                                val = "'" + c[dc].ToString().Replace("'", "''") + "'";
                            }
                            else if (dc.DataType.Name == "DateTime")
                            {
                                val = "'" + Convert.ToDateTime(c[dc]).ToString("yyyy'-'MM'-'dd HH:mm:ss") + "'";
                            }
                            else
                            {
                                val = c[dc].ToString();
                            }
                        }

                        strsql.Append(dc.ColumnName);
                        strsql.Append("=");
                        strsql.Append(val);
                        strsql.Append(",");

                    }
                }
                // A row whose only changes are in ___I columns produces no statement.
                if (strsql.Length > 0)
                {
                    sb.Append("UPDATE ");
                    sb.Append(tablename);
                    sb.Append(" SET ");
                    sb.Append(strsql.ToString().Substring(0, strsql.Length - 1));
                    sb.Append(" WHERE ");
                    // Each UPDATE ends with a line break so several rows form one batch, e.g.
                    // UPDATE t SET name='b' WHERE id=5.
                    sb.Append(tempkeyname + " \r\n");

                }
            }
            return sb.ToString();


        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public string DeleteSql(DataTable arg_table, string tablename, string keyname)
        {

            StringBuilder StrSql = new StringBuilder();
            StringBuilder templine = new StringBuilder();
            StringBuilder strsql;
            // Values of deleted rows can be read only through DataRowVersion.Original, which is
            // why every access below names that version.
            DataRow[] deletedRows = arg_table.Select(null, null, DataViewRowState.Deleted);
            if (deletedRows.Length <= 0)
            {
                return StrSql.ToString();
            }
            // The {0} slot is filled with each row's conditions by string.Format.
            templine.Append("DELETE FROM ").Append(tablename).Append(" WHERE {0} \r\n");
            foreach (DataRow c in deletedRows)
            {
                strsql = new StringBuilder("");
                // keyname is split on commas without trimming, so it must contain no spaces, and
                // every part must name a column of arg_table.
                foreach (string key in keyname.Split(','))
                {
                    if (arg_table.Columns[key].DataType.Name == "String")
                    {
                        strsql.Append(" ");
                        strsql.Append(key);
                        // A string key is written as key IN('value'), a one-element list that
                        // matches like equality.
                        strsql.Append(" IN('");
                        strsql.Append(c[key, DataRowVersion.Original].ToString().Replace("'", "''"));
                        strsql.Append("') and");
                    }
                    else
                    {
                        strsql.Append(" ");
                        strsql.Append(key);
                        strsql.Append("=");
                        strsql.Append(c[key, DataRowVersion.Original].ToString());
                        strsql.Append(" and");
                    }
                }

                // For example, " id=5 and lineno=2 and" becomes " id=5 and lineno=2".
                string tempstrsql = strsql.ToString().Substring(0, strsql.Length - 4);  //去掉 ``and``
                StrSql.Append(string.Format(templine.ToString(), tempstrsql));
            }
            return StrSql.ToString();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public string SaveSql(DataTable arg_table, string tablename, string keyname)
        {

            StringBuilder StrSql = new StringBuilder();
            // Inserts come first, then updates, then deletes, all in one text. A part with no
            // pending rows adds nothing.
            StrSql.Append(InsertSql(arg_table, tablename, keyname));
            StrSql.Append(UpdateSql(arg_table, tablename, keyname));
            StrSql.Append(DeleteSql(arg_table, tablename, keyname));
            return StrSql.ToString();
        }

        /// <summary>
        /// 保存行
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <returns></returns>
        public int SaveRow(DataTable arg_table, string tablename, string keyname)
        {
            int i = 0;
            string tempsql = "";
            tempsql = SaveSql(arg_table, tablename, keyname);
            // An empty text means the table has no pending changes, so no call is made and 0 is
            // returned.
            if (tempsql != "")
            {
                // Row states are not accepted here, so calling SaveRow again on the same table
                // resends the same statements unless the caller accepts the changes first.
                i = ExcStr(tempsql);
            }
            return i;
        }
        /// <summary>
        /// 报关单费用统计
        /// </summary>
        /// <param name="arg_bill_mID"></param>
        /// <param name="arg_stype"></param>
        /// <returns></returns>
        public DataSet StatTabFee(Int64 arg_bill_mID, string arg_stype)
        {
            return ByteToDataset(Service.StatTabFee(arg_bill_mID, arg_stype));
        }

        /// <summary>
        /// 统计费用明细
        /// </summary>
        /// <param name="arg_where"></param>
        /// <param name="arg_stype"></param>
        /// <returns></returns>
        public DataSet StatFeeDetail(string arg_where, string arg_stype)
        {
            // arg_where is a ready-made condition forwarded as text; nothing here checks or quotes
            // it.
            return ByteToDataset(Service.StatFeeDetail(arg_where, arg_stype));
        }

        #endregion

        #region 查询报关单费用
        /// <summary>
        /// 查询报关单费用
        /// </summary>
        /// <param name="arg_csid"></param>
        /// <param name="arg_csno"></param>
        /// <param name="arg_CustomsID"></param>
        /// <param name="arg_feetype"></param>
        /// <param name="arg_feename"></param>
        /// <returns></returns>
        public DataTable FeeAmt(String arg_csid, String arg_csno, Int64 arg_CustomsID
           , String arg_feetype, string arg_feename)
        {
            // Only the first table of the reply is returned.
            return ByteToDataset(Service.FeeAmt(arg_csid,
                arg_csno, arg_CustomsID, arg_feetype
                , arg_feename)).Tables[0];
        }
        /// <summary>
        /// 查询拖车费用
        /// </summary>
        /// <param name="arg_csid"></param>
        /// <param name="arg_csno"></param>
        /// <param name="arg_CustomsID"></param>
        /// <param name="arg_CustomstruckID"></param>
        /// <param name="arg_feetype"></param>
        /// <param name="arg_feename"></param>
        /// <returns></returns>
        public DataTable FeeAmtDetail(String arg_csid, String arg_csno, Int64 arg_CustomsID, Int64 arg_CustomstruckID
           , String arg_feetype, string arg_feename)
        {
            return ByteToDataset(Service.FeeAmtDetail(arg_csid,
                arg_csno, arg_CustomsID, arg_CustomstruckID, arg_feetype
                , arg_feename)).Tables[0];
        }
        #endregion 查询报关单费用

        #region 报关单XML数据
        public DataSet CustomsXML(Int64 arg_customsid)
        {
            return ByteToDataset(Service.CustomsXML(arg_customsid));
        }
        #endregion 报关单XML数据

        #region 单一窗口 数据

        public DataSet SingleXML(Int64 arg_customsid)
        {
            return ByteToDataset(Service.SingleXML(arg_customsid));
        }
        #endregion 单一窗口 数据



        private byte[] ReturnZipBuffer(System.Data.DataSet arg_set)
        {

            // Mirrors ByteToDataset. The DataSet is wrapped in a surrogate, serialized with
            // BinaryFormatter and compressed at the Fastest level.
            DataSetSurrogate surrogate = new DataSetSurrogate(arg_set);
            BinaryFormatter bfw = new BinaryFormatter();
            MemoryStream mss = new MemoryStream();
            bfw.Serialize(mss, surrogate);
            byte[] bytedata = mss.ToArray();
            CompressionHelper cs = new CompressionHelper(CompressionLevel.Fastest);
            byte[] zipbuffer = cs.CompressToBytes(bytedata);
            return zipbuffer;
        }

        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public int BatchAdd(DataSet ds, string tablename)
        {
            // The whole DataSet is compressed and sent together with the target table name. The
            // service's count is returned unchanged.
            return Service.BatchAdd(ReturnZipBuffer(ds), tablename);
        }

        #endregion 新增

        #region 多表新增
        /// <summary>
        /// 多表
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int MulBatchAdd(DataSet ds)
        {
            // Unlike BatchAdd, no table name is sent; only the compressed DataSet goes to the
            // service.
            return Service.MulBatchAdd(ReturnZipBuffer(ds));
        }

        #endregion 多表新增
    }
}
