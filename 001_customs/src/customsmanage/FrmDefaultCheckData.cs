namespace customs.customsmanage
{
    /// <summary>
    /// Default data (UserCustoms' 查验-基础数据下载): the default values of an inspection, read here
    /// as GetDefaultData's type "C" and its table CD_R_DEFAULT (the one of its four types that the
    /// inspection's caption can name). Shown, edited and saved as
    /// FrmDefaultData does.
    /// </summary>
    public class FrmDefaultCheckData : FrmDefaultData
    {
        public FrmDefaultCheckData() : base("CD_R_DEFAULT", "FrmDefaultCheckData", "查验-基础数据下载")
        {
        }
    }
}
