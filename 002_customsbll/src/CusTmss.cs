/*
 * Keeps database table and view names as string constants, so queries can refer to them by name
 * instead of repeating literals.
 */
namespace customs_bll
{
    /// <summary>
    /// 跨境订单表名
    /// </summary>
    public static class CusTmss
    {
        public const string customs = "customs";
        public const string customsdetial = "customs_detail";
        public const string customsdetailext = "customs_detail_ext";
    }

    /// <summary>
    /// 视图名
    /// </summary>
    public static class Tables
    {
        public const string v_singlerecords = "v_singlerecords";
    }
}
