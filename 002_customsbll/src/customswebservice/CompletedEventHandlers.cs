using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace customs_bll.customswebservice
{
    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void BatchAddCompletedEventHandler(object sender, BatchAddCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void CompressCompletedEventHandler(object sender, CompressCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ComputeDataCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ComstomSaveAsCompletedEventHandler(object sender, ComstomSaveAsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void CreateFolderCompletedEventHandler(object sender, CreateFolderCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void CustomEnglishReportCompletedEventHandler(object sender, CustomEnglishReportCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void CustomReportCompletedEventHandler(object sender, CustomReportCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void CustomsXMLCompletedEventHandler(object sender, CustomsXMLCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void DecompressCompletedEventHandler(object sender, DecompressCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void DelFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void DelFolderCompletedEventHandler(object sender, DelFolderCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void DownFileCompletedEventHandler(object sender, DownFileCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ExcStrCompletedEventHandler(object sender, ExcStrCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ExecuteSqlCompletedEventHandler(object sender, ExecuteSqlCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void FeeAmtCompletedEventHandler(object sender, FeeAmtCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void FeeAmtDetailCompletedEventHandler(object sender, FeeAmtDetailCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void FileExistsCompletedEventHandler(object sender, FileExistsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GatheringSummaryCompletedEventHandler(object sender, GatheringSummaryCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetBillNoCompletedEventHandler(object sender, GetBillNoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetCsFeeCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetDirectoriesCompletedEventHandler(object sender, GetDirectoriesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetFilesCompletedEventHandler(object sender, GetFilesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetServerDateCompletedEventHandler(object sender, GetServerDateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetTableIdCompletedEventHandler(object sender, GetTableIdCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void GetVersionCompletedEventHandler(object sender, GetVersionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void IPaddressCompletedEventHandler(object sender, IPaddressCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void InsertDecMarkLobCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void InsertLogCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void InsertTrendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void InsertUpdateFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void IsRegCompletedEventHandler(object sender, IsRegCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void MulBatchAddCompletedEventHandler(object sender, MulBatchAddCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void NetProfitsCompletedEventHandler(object sender, NetProfitsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void PaySummaryCompletedEventHandler(object sender, PaySummaryCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void Profit_DetailCompletedEventHandler(object sender, Profit_DetailCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ProfitsCompletedEventHandler(object sender, ProfitsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ReceiveReportCompletedEventHandler(object sender, ReceiveReportCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void RenameFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void RenameFolderCompletedEventHandler(object sender, RenameFolderCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ReturnDataSetCompletedEventHandler(object sender, ReturnDataSetCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ReturnDataTableCompletedEventHandler(object sender, ReturnDataTableCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void ReturnStringCompletedEventHandler(object sender, ReturnStringCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void SaveAsCompletedEventHandler(object sender, SaveAsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void SetValidFeeCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void SingleXMLCompletedEventHandler(object sender, SingleXMLCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void StatFeeCompletedEventHandler(object sender, StatFeeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void StatFeeDetailCompletedEventHandler(object sender, StatFeeDetailCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void StatTabFeeCompletedEventHandler(object sender, StatTabFeeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void Still_AmtCompletedEventHandler(object sender, Still_AmtCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void SumStillAmtCompletedEventHandler(object sender, SumStillAmtCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.36315")]
    public delegate void Account_LogCompletedEventHandler(object sender, Account_LogCompletedEventArgs e);
}
