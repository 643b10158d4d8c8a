#pragma warning disable 1591

namespace customs_bll.customswebservice {
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event InsertTrendCompletedEventHandler InsertTrendCompleted {
            // Each subscription is combined with the handlers already stored, so adding the same
            // handler twice makes it run twice for one completed call.
            add { ae += value; }
            // Removal takes off the most recently added matching handler. Removing one that was
            // never added leaves the stored handlers as they were.
            remove { ae -= value; }
        }

        /// <remarks/>
        public event SaveAsCompletedEventHandler SaveAsCompleted {
            add { af += value; }
            remove { af -= value; }
        }

        /// <remarks/>
        public event ComstomSaveAsCompletedEventHandler ComstomSaveAsCompleted {
            add { ag += value; }
            remove { ag -= value; }
        }

        /// <remarks/>
        public event CustomReportCompletedEventHandler CustomReportCompleted {
            add { ah += value; }
            remove { ah -= value; }
        }

        /// <remarks/>
        public event CustomEnglishReportCompletedEventHandler CustomEnglishReportCompleted {
            add { ai += value; }
            remove { ai -= value; }
        }

        /// <remarks/>
        public event InsertUpdateFileCompletedEventHandler InsertUpdateFileCompleted {
            add { aj += value; }
            remove { aj -= value; }
        }

        /// <remarks/>
        public event InsertDecMarkLobCompletedEventHandler InsertDecMarkLobCompleted {
            add { ak += value; }
            remove { ak -= value; }
        }

        /// <remarks/>
        public event DownFileCompletedEventHandler DownFileCompleted {
            // Download completion goes through the same add and remove pattern as every other
            // event here. Callers must unsubscribe before dropping the proxy, or the proxy keeps
            // their handler object reachable.
            add { al += value; }
            remove { al -= value; }
        }

        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted {
            // Subscribing after the version check's asynchronous call has already finished does
            // not replay that result to the new handler.
            add { am += value; }
            remove { am -= value; }
        }

        /// <remarks/>
        public event GetCsFeeCompletedEventHandler GetCsFeeCompleted {
            add { an += value; }
            remove { an -= value; }
        }

        /// <remarks/>
        public event SetValidFeeCompletedEventHandler SetValidFeeCompleted {
            add { ao += value; }
            remove { ao -= value; }
        }

        /// <remarks/>
        public event Profit_DetailCompletedEventHandler Profit_DetailCompleted {
            add { ap += value; }
            remove { ap -= value; }
        }

        /// <remarks/>
        public event ReturnStringCompletedEventHandler ReturnStringCompleted {
            add { aq += value; }
            remove { aq -= value; }
        }

        /// <remarks/>
        public event SumStillAmtCompletedEventHandler SumStillAmtCompleted {
            add { ar += value; }
            remove { ar -= value; }
        }

        /// <remarks/>
        public event Account_LogCompletedEventHandler Account_LogCompleted {
            // This event and the one below each keep their own handler storage, separate from
            // every other event. Wiring a handler to one never makes it fire for another
            // operation.
            add { at += value; }
            remove { at -= value; }
        }

        /// <remarks/>
        public event NetProfitsCompletedEventHandler NetProfitsCompleted {
            add { au += value; }
            remove { au -= value; }
        }

        /// <remarks/>
        public event DecompressCompletedEventHandler DecompressCompleted {
            // The decompress and compress events keep separate handler storage. A handler meant
            // for both must be added to each event.
            add { av += value; }
            remove { av -= value; }
        }

        /// <remarks/>
        public event CompressCompletedEventHandler CompressCompleted {
            add { aw += value; }
            remove { aw -= value; }
        }

        /// <remarks/>
        public event FileExistsCompletedEventHandler FileExistsCompleted {
            add { ax += value; }
            remove { ax -= value; }
        }

        /// <remarks/>
        public event DelFileCompletedEventHandler DelFileCompleted {
            add { ay += value; }
            remove { ay -= value; }
        }

        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted {
            add { az += value; }
            remove { az -= value; }
        }

        /// <remarks/>
        public event DelFolderCompletedEventHandler DelFolderCompleted {
            add { ba += value; }
            remove { ba -= value; }
        }

        /// <remarks/>
        public event GetDirectoriesCompletedEventHandler GetDirectoriesCompleted {
            add { bb += value; }
            remove { bb -= value; }
        }

        /// <remarks/>
        public event RenameFileCompletedEventHandler RenameFileCompleted {
            // Rename completion keeps its own handler storage, the last in this sequence of
            // events.
            add { bc += value; }
            remove { bc -= value; }
        }
    }
}

#pragma warning restore 1591
