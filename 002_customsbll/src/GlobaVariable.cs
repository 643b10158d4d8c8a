/*
 * Holds process-wide static state: the logged-in user, the local machine, the logged-in
 * organization, cached code, fee and role tables, and a few settings. Nothing here sets a value
 * apart from GS_CRLF, so the rest stay null or 0 until other code assigns them; CustomsLogic reads
 * SalesRole, Username, Userid and ifaudit when building queries.
 */
using System.Data;

namespace GlobaVariable
{
    /// <summary>
    /// 全局变量：登陆用户、登陆单位与客户端设置（CallService.Login、GetOrgInfo 填写）
    /// </summary>
    public static class Var
    {
        /// <summary>Web服务地址</summary>
        public static string url;

        //登陆用户（CallService.Login）
        public static string ifaudit;
        public static string iftab;
        public static string ifdel;
        /// <summary>
        /// Written as text into the REMARK_PERSON filter of systrendcount.
        /// </summary>
        public static long Userid;
        public static string Userno;
        /// <summary>
        /// Matched against OwnerID to choose the visible CreateUser names when SalesRole is Seller.
        /// </summary>
        public static string Username;
        public static string userpwd;
        public static string UserStatus;
        public static long Workgroupid;
        /// <summary>
        /// Only the exact value Seller triggers the per-owner row filter in ContractList,
        /// CustomsDetail and FeetList; any other value, null included, leaves rows unfiltered.
        /// </summary>
        public static string SalesRole;

        //本机
        public static string Computername;
        public static string ComputerIp;

        //登陆单位（CallService.GetOrgInfo）
        public static string Orgno;
        public static string Curshortname;
        public static string Fullname;
        public static long Orgid;
        public static string Englishname;
        public static string Address;
        public static string Tel;
        public static string Fax;
        public static string Email;
        public static string EndDate;
        public static string isTry;
        /// <summary>用户所管客户（有行时只看本人数据）</summary>
        public static DataTable UserCs;

        //代码表、费用表、权限表
        public static DataTable SysCodeTable;
        public static DataTable Feetable;
        public static DataTable Roletable;
        public static string isYanz;

        //审批状态代码
        public static string S211KSPZ;
        public static string S211KSH;
        public static string S211KHX;

        /// <summary>SQL语句分隔符</summary>
        public static string GS_CRLF = "\r\n";
        public static string RptPath;
        public static string LogoUrl;
    }

    /// <summary>
    /// 口岸与机构
    /// </summary>
    public static class Global
    {
        public static long PortId;
        public static long OsicId;
    }
}
