#pragma warning disable 1591

namespace customs_bll.customswebservice {
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event InsertTrendCompletedEventHandler InsertTrendCompleted {
            // Combining appends the handler to the field's invocation list, so adding the same
            // handler twice makes it run twice per completion; adding null leaves the field
            // unchanged.
            add { insertTrendCompleted += value; }
            // Removal drops the last matching occurrence from the invocation list; removing a
            // handler that was never added, or removing from a null field, leaves the field as it
            // was.
            remove { insertTrendCompleted -= value; }
        }

        /// <remarks/>
        public event SaveAsCompletedEventHandler SaveAsCompleted {
            // Every event here uses a distinct field, so subscribing to SaveAsCompleted does not
            // register anything for ComstomSaveAsCompleted; each operation's handlers are tracked
            // separately.
            add { saveAsCompleted += value; }
            remove { saveAsCompleted -= value; }
        }

        /// <remarks/>
        public event ComstomSaveAsCompletedEventHandler ComstomSaveAsCompleted {
            add { comstomSaveAsCompleted += value; }
            remove { comstomSaveAsCompleted -= value; }
        }

        /// <remarks/>
        public event CustomReportCompletedEventHandler CustomReportCompleted {
            add { customReportCompleted += value; }
            remove { customReportCompleted -= value; }
        }

        /// <remarks/>
        public event CustomEnglishReportCompletedEventHandler CustomEnglishReportCompleted {
            add { customEnglishReportCompleted += value; }
            remove { customEnglishReportCompleted -= value; }
        }

        /// <remarks/>
        public event InsertUpdateFileCompletedEventHandler InsertUpdateFileCompleted {
            add { insertUpdateFileCompleted += value; }
            remove { insertUpdateFileCompleted -= value; }
        }

        /// <remarks/>
        public event InsertDecMarkLobCompletedEventHandler InsertDecMarkLobCompleted {
            add { insertDecMarkLobCompleted += value; }
            remove { insertDecMarkLobCompleted -= value; }
        }

        /// <remarks/>
        public event DownFileCompletedEventHandler DownFileCompleted {
            // Worked example of the shared pattern: after adding handlers A and then B, the
            // field's invocation list is A, B; removing A leaves only B, and removing B then sets
            // the field to null.
            add { downFileCompleted += value; }
            remove { downFileCompleted -= value; }
        }

        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted {
            add { getVersionCompleted += value; }
            remove { getVersionCompleted -= value; }
        }

        /// <remarks/>
        public event GetCsFeeCompletedEventHandler GetCsFeeCompleted {
            // A subscribed handler stays referenced by this client's field until it is removed
            // with an equal delegate, so the subscriber stays reachable for as long as the client
            // does.
            add { getCsFeeCompleted += value; }
            remove { getCsFeeCompleted -= value; }
        }

        /// <remarks/>
        public event SetValidFeeCompletedEventHandler SetValidFeeCompleted {
            add { setValidFeeCompleted += value; }
            remove { setValidFeeCompleted -= value; }
        }

        /// <remarks/>
        public event Profit_DetailCompletedEventHandler Profit_DetailCompleted {
            add { profit_DetailCompleted += value; }
            remove { profit_DetailCompleted -= value; }
        }

        /// <remarks/>
        public event ReturnStringCompletedEventHandler ReturnStringCompleted {
            add { returnStringCompleted += value; }
            remove { returnStringCompleted -= value; }
        }

        /// <remarks/>
        public event SumStillAmtCompletedEventHandler SumStillAmtCompleted {
            add { sumStillAmtCompleted += value; }
            remove { sumStillAmtCompleted -= value; }
        }

        /// <remarks/>
        public event Account_LogCompletedEventHandler Account_LogCompleted {
            add { account_LogCompleted += value; }
            remove { account_LogCompleted -= value; }
        }

        /// <remarks/>
        public event NetProfitsCompletedEventHandler NetProfitsCompleted {
            add { netProfitsCompleted += value; }
            remove { netProfitsCompleted -= value; }
        }

        /// <remarks/>
        public event DecompressCompletedEventHandler DecompressCompleted {
            add { decompressCompleted += value; }
            remove { decompressCompleted -= value; }
        }

        /// <remarks/>
        public event CompressCompletedEventHandler CompressCompleted {
            add { compressCompleted += value; }
            remove { compressCompleted -= value; }
        }

        /// <remarks/>
        public event FileExistsCompletedEventHandler FileExistsCompleted {
            add { fileExistsCompleted += value; }
            remove { fileExistsCompleted -= value; }
        }

        /// <remarks/>
        public event DelFileCompletedEventHandler DelFileCompleted {
            add { delFileCompleted += value; }
            remove { delFileCompleted -= value; }
        }

        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted {
            add { createFolderCompleted += value; }
            remove { createFolderCompleted -= value; }
        }

        /// <remarks/>
        public event DelFolderCompletedEventHandler DelFolderCompleted {
            add { delFolderCompleted += value; }
            remove { delFolderCompleted -= value; }
        }

        /// <remarks/>
        public event GetDirectoriesCompletedEventHandler GetDirectoriesCompleted {
            add { getDirectoriesCompleted += value; }
            remove { getDirectoriesCompleted -= value; }
        }

        /// <remarks/>
        public event RenameFileCompletedEventHandler RenameFileCompleted {
            // Rename completion keeps its own handler storage.
            add { renameFileCompleted += value; }
            // When the last handler is removed the field holds null again, so code that reads this
            // field has to allow for there being no subscribers.
            remove { renameFileCompleted -= value; }
        }
    }
}

#pragma warning restore 1591
