#pragma warning disable 1591

namespace customs_bll.customswebservice {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36315")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="customserviceSoap", Namespace="http://tempuri.org/")]
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		private System.Threading.SendOrPostCallback LoginOperationCompleted;
		
		private System.Threading.SendOrPostCallback IsRegOperationCompleted;
		
		private System.Threading.SendOrPostCallback IPaddressOperationCompleted;
		
		private System.Threading.SendOrPostCallback ReturnDataSetOperationCompleted;
		
		private System.Threading.SendOrPostCallback ReturnDataTableOperationCompleted;
		
		private System.Threading.SendOrPostCallback ExecuteSqlOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetTableIdOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetBillNoOperationCompleted;
		
		private System.Threading.SendOrPostCallback ExcStrOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetServerDateOperationCompleted;
		
		private System.Threading.SendOrPostCallback BatchAddOperationCompleted;

		private System.Threading.SendOrPostCallback MulBatchAddOperationCompleted;

		private System.Threading.SendOrPostCallback Still_AmtOperationCompleted;

		private System.Threading.SendOrPostCallback GatheringSummaryOperationCompleted;
		
		private System.Threading.SendOrPostCallback PaySummaryOperationCompleted;
		
		private System.Threading.SendOrPostCallback ProfitsOperationCompleted;

		private System.Threading.SendOrPostCallback ReceiveReportOperationCompleted;
		
		private System.Threading.SendOrPostCallback InsertLogOperationCompleted;
		
		private System.Threading.SendOrPostCallback InsertTrendOperationCompleted;
		
		private System.Threading.SendOrPostCallback SaveAsOperationCompleted;
		
		private System.Threading.SendOrPostCallback ComstomSaveAsOperationCompleted;

		private System.Threading.SendOrPostCallback CustomReportOperationCompleted;

        private System.Threading.SendOrPostCallback CustomEnglishReportOperationCompleted;

        private System.Threading.SendOrPostCallback InsertUpdateFileOperationCompleted;
		
		private System.Threading.SendOrPostCallback InsertDecMarkLobOperationCompleted;

		private System.Threading.SendOrPostCallback DownFileOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetVersionOperationCompleted;

		private System.Threading.SendOrPostCallback GetCsFeeOperationCompleted;
		
		private System.Threading.SendOrPostCallback SetValidFeeOperationCompleted;
		
		private System.Threading.SendOrPostCallback Profit_DetailOperationCompleted;
		
		private System.Threading.SendOrPostCallback ReturnStringOperationCompleted;
		
		private System.Threading.SendOrPostCallback SumStillAmtOperationCompleted;
		
		private System.Threading.SendOrPostCallback Account_LogOperationCompleted;
		
		private System.Threading.SendOrPostCallback NetProfitsOperationCompleted;
		
		private System.Threading.SendOrPostCallback DecompressOperationCompleted;
		
		private System.Threading.SendOrPostCallback CompressOperationCompleted;
		
		private System.Threading.SendOrPostCallback FileExistsOperationCompleted;
		
		private System.Threading.SendOrPostCallback DelFileOperationCompleted;
		
		private System.Threading.SendOrPostCallback CreateFolderOperationCompleted;
		
		private System.Threading.SendOrPostCallback DelFolderOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetDirectoriesOperationCompleted;
		
		private System.Threading.SendOrPostCallback RenameFileOperationCompleted;
		
		private System.Threading.SendOrPostCallback RenameFolderOperationCompleted;
		
		private System.Threading.SendOrPostCallback GetFilesOperationCompleted;
		
		private System.Threading.SendOrPostCallback ComputeDataOperationCompleted;
		
		private System.Threading.SendOrPostCallback StatFeeOperationCompleted;

		private System.Threading.SendOrPostCallback StatTabFeeOperationCompleted;
		
		private System.Threading.SendOrPostCallback StatFeeDetailOperationCompleted;
		
		private System.Threading.SendOrPostCallback FeeAmtOperationCompleted;
		
		private System.Threading.SendOrPostCallback FeeAmtDetailOperationCompleted;
		
		private System.Threading.SendOrPostCallback CustomsXMLOperationCompleted;
		
		private System.Threading.SendOrPostCallback SingleXMLOperationCompleted;
		
		private bool useDefaultCredentialsSetExplicitly;
		
		/// <remarks/>
        public customservice() {
            this.Url = "http://service.example:8103/Service/customservice.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
		/// <remarks/>
		public event LoginCompletedEventHandler LoginCompleted { add { loginCompleted += value; } remove { loginCompleted -= value; } }
		
		/// <remarks/>
		public event IsRegCompletedEventHandler IsRegCompleted { add { isRegCompleted += value; } remove { isRegCompleted -= value; } }
		
		/// <remarks/>
		public event IPaddressCompletedEventHandler IPaddressCompleted { add { ipaddressCompleted += value; } remove { ipaddressCompleted -= value; } }
		
		/// <remarks/>
		public event ReturnDataSetCompletedEventHandler ReturnDataSetCompleted { add { returnDataSetCompleted += value; } remove { returnDataSetCompleted -= value; } }
		
		/// <remarks/>
		public event ReturnDataTableCompletedEventHandler ReturnDataTableCompleted { add { returnDataTableCompleted += value; } remove { returnDataTableCompleted -= value; } }
		
		/// <remarks/>
		public event ExecuteSqlCompletedEventHandler ExecuteSqlCompleted { add { executeSqlCompleted += value; } remove { executeSqlCompleted -= value; } }
		
		/// <remarks/>
		public event GetTableIdCompletedEventHandler GetTableIdCompleted { add { getTableIdCompleted += value; } remove { getTableIdCompleted -= value; } }
		
		/// <remarks/>
		public event GetBillNoCompletedEventHandler GetBillNoCompleted { add { getBillNoCompleted += value; } remove { getBillNoCompleted -= value; } }
		
		/// <remarks/>
		public event ExcStrCompletedEventHandler ExcStrCompleted { add { excStrCompleted += value; } remove { excStrCompleted -= value; } }
		
		/// <remarks/>
		public event GetServerDateCompletedEventHandler GetServerDateCompleted { add { getServerDateCompleted += value; } remove { getServerDateCompleted -= value; } }
		
		/// <remarks/>
		public event BatchAddCompletedEventHandler BatchAddCompleted { add { batchAddCompleted += value; } remove { batchAddCompleted -= value; } }

		/// <remarks/>
		public event MulBatchAddCompletedEventHandler MulBatchAddCompleted { add { mulBatchAddCompleted += value; } remove { mulBatchAddCompleted -= value; } }

		/// <remarks/>
		public event Still_AmtCompletedEventHandler Still_AmtCompleted { add { still_AmtCompleted += value; } remove { still_AmtCompleted -= value; } }

		/// <remarks/>
		public event GatheringSummaryCompletedEventHandler GatheringSummaryCompleted { add { gatheringSummaryCompleted += value; } remove { gatheringSummaryCompleted -= value; } }
		
		/// <remarks/>
		public event PaySummaryCompletedEventHandler PaySummaryCompleted { add { paySummaryCompleted += value; } remove { paySummaryCompleted -= value; } }
		
		/// <remarks/>
		public event ProfitsCompletedEventHandler ProfitsCompleted { add { profitsCompleted += value; } remove { profitsCompleted -= value; } }

		/// <remarks/>
		public event ReceiveReportCompletedEventHandler ReceiveReportCompleted { add { receiveReportCompleted += value; } remove { receiveReportCompleted -= value; } }
		
		/// <remarks/>
		public event InsertLogCompletedEventHandler InsertLogCompleted { add { insertLogCompleted += value; } remove { insertLogCompleted -= value; } }
    }
}

#pragma warning restore 1591
