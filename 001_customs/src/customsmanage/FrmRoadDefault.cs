namespace customs.customsmanage
{
    /// <summary>
    /// Default data (UserCustoms' tile): the default values of a road bill. No file names their
    /// table; taken plainly as RD_R_DEFAULT, the xx_R_DEFAULT form of GetDefaultData's tables, with
    /// the road bill's values that OparateRoadBill.AddRow requires filled (destination port,
    /// transport mode, voyage, trading company). Shown, edited and saved as FrmDefaultData
    /// does.
    /// </summary>
    public class FrmRoadDefault : FrmDefaultData
    {
        public FrmRoadDefault() : base("RD_R_DEFAULT", "FrmRoadDefault", "路单默认值")
        {
        }
    }
}
