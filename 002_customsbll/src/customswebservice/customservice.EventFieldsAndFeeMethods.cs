/*
 * Client-side SOAP proxy calls for a customs service. Each operation has a blocking method that
 * calls Invoke and casts the first element of the result array, and most also have two Async
 * overloads and a private completion handler. The async path builds its SendOrPostCallback once,
 * starts InvokeAsync, and later the handler turns the base class's InvokeCompletedEventArgs into
 * the operation's own event args. It then raises the matching private delegate field if a
 * subscriber is attached. The only state shared across calls is those delegate fields and the
 * cached callbacks. IsLocalFileSystemWebService reports whether a URL names localhost on a port of
 * 1024 or above. Warning 1591 (missing XML comment) is turned off for these public members and
 * restored after the namespace.
 */
#pragma warning disable 1591

namespace customs_bll.customswebservice {
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Each private delegate field here holds the subscribers of one operation's Completed
        /// notification. The operation's On…OperationCompleted handler reads the field and calls it
        /// only when it is non-null, so an async call finishes silently while its field stays null.
        /// </summary>
        private LoginCompletedEventHandler loginCompleted;

        private IsRegCompletedEventHandler isRegCompleted;

        private IPaddressCompletedEventHandler ipaddressCompleted;

        private ReturnDataSetCompletedEventHandler returnDataSetCompleted;

        private ReturnDataTableCompletedEventHandler returnDataTableCompleted;

        private ExecuteSqlCompletedEventHandler executeSqlCompleted;

        private GetTableIdCompletedEventHandler getTableIdCompleted;

        private GetBillNoCompletedEventHandler getBillNoCompleted;

        /// <summary>
        /// Like the other fields, this is touched only by assignment from outside this file's
        /// members and by a null check in a completion handler. Adding or removing a handler is a
        /// plain delegate update with no locking here.
        /// </summary>
        private ExcStrCompletedEventHandler excStrCompleted;

        private GetServerDateCompletedEventHandler getServerDateCompleted;

        private BatchAddCompletedEventHandler batchAddCompleted;

        private MulBatchAddCompletedEventHandler mulBatchAddCompleted;

        private Still_AmtCompletedEventHandler still_AmtCompleted;

        private GatheringSummaryCompletedEventHandler gatheringSummaryCompleted;

        private PaySummaryCompletedEventHandler paySummaryCompleted;

        private ProfitsCompletedEventHandler profitsCompleted;

        private ReceiveReportCompletedEventHandler receiveReportCompleted;

        private InsertLogCompletedEventHandler insertLogCompleted;

        private InsertTrendCompletedEventHandler insertTrendCompleted;

        private SaveAsCompletedEventHandler saveAsCompleted;

        private ComstomSaveAsCompletedEventHandler comstomSaveAsCompleted;

        private CustomReportCompletedEventHandler customReportCompleted;

        /// <summary>
        /// Raised by OnCustomEnglishReportOperationCompleted with args built from the full Results
        /// array, so a subscriber can reach the report bytes the service returned.
        /// </summary>
        private CustomEnglishReportCompletedEventHandler customEnglishReportCompleted;

        /// <summary>
        /// Raised with a plain AsyncCompletedEventArgs because InsertUpdateFile returns nothing.
        /// Subscribers see only the error, the cancel flag and the user state.
        /// </summary>
        private InsertUpdateFileCompletedEventHandler insertUpdateFileCompleted;

        private InsertDecMarkLobCompletedEventHandler insertDecMarkLobCompleted;

        private DownFileCompletedEventHandler downFileCompleted;

        private GetVersionCompletedEventHandler getVersionCompleted;

        /// <summary>
        /// GetCsFee is a void operation too, so this delegate also gets an AsyncCompletedEventArgs
        /// with no result payload.
        /// </summary>
        private GetCsFeeCompletedEventHandler getCsFeeCompleted;

        private SetValidFeeCompletedEventHandler setValidFeeCompleted;

        private Profit_DetailCompletedEventHandler profit_DetailCompleted;

        private ReturnStringCompletedEventHandler returnStringCompleted;

        private SumStillAmtCompletedEventHandler sumStillAmtCompleted;

        private Account_LogCompletedEventHandler account_LogCompleted;

        private NetProfitsCompletedEventHandler netProfitsCompleted;

        private DecompressCompletedEventHandler decompressCompleted;

        private CompressCompletedEventHandler compressCompleted;

        private FileExistsCompletedEventHandler fileExistsCompleted;

        private DelFileCompletedEventHandler delFileCompleted;

        private CreateFolderCompletedEventHandler createFolderCompleted;

        private DelFolderCompletedEventHandler delFolderCompleted;

        private GetDirectoriesCompletedEventHandler getDirectoriesCompleted;

        private RenameFileCompletedEventHandler renameFileCompleted;

        private RenameFolderCompletedEventHandler renameFolderCompleted;

        private GetFilesCompletedEventHandler getFilesCompleted;

        private ComputeDataCompletedEventHandler computeDataCompleted;

        private StatFeeCompletedEventHandler statFeeCompleted;

        private StatTabFeeCompletedEventHandler statTabFeeCompleted;

        private StatFeeDetailCompletedEventHandler statFeeDetailCompleted;

        private FeeAmtCompletedEventHandler feeAmtCompleted;

        private FeeAmtDetailCompletedEventHandler feeAmtDetailCompleted;

        private CustomsXMLCompletedEventHandler customsXMLCompleted;

        /// <summary>
        /// Last of the per-operation delegate fields. Its handler wraps the results in
        /// SingleXMLCompletedEventArgs.
        /// </summary>
        private SingleXMLCompletedEventHandler singleXMLCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CustomEnglishReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CustomEnglishReport(long arg_customsid, int arg_nullcount) {
            // Invoke finds the method of this class whose SoapDocumentMethod attribute matches the
            // given name. It writes the array elements, in order, as children of a wrapped
            // CustomEnglishReport element in the tempuri namespace and posts them with the
            // attribute's SOAPAction header. It blocks until the reply arrives, and a SOAP fault
            // comes back as a thrown exception.
            object[] results = this.Invoke("CustomEnglishReport", new object[] {
                        arg_customsid,
                        arg_nullcount});
            // Index 0 of the result array holds the return value. The bytes travel base64 encoded,
            // so a 3000-byte report crosses the wire as 4 × ceil(3000/3) = 4000 characters and is
            // decoded before this cast.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void CustomEnglishReportAsync(long arg_customsid, int arg_nullcount) {
            // This overload passes a null userState, so its completion cannot be told apart from
            // other calls started the same way. Several such calls may be outstanding at once.
            this.CustomEnglishReportAsync(arg_customsid, arg_nullcount, null);
        }

        /// <remarks/>
        public void CustomEnglishReportAsync(long arg_customsid, int arg_nullcount, object userState) {
            // The callback delegate is created on the first async call and reused afterwards.
            // Every later CustomEnglishReport call shares the same SendOrPostCallback instance.
            if ((this.CustomEnglishReportOperationCompleted == null)) {
                this.CustomEnglishReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomEnglishReportOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the callback is posted through
            // the synchronization context captured here, so a caller on a UI thread is called back
            // on that thread. A non-null userState must differ from those of calls still pending,
            // because CancelAsync uses it as the key.
            this.InvokeAsync("CustomEnglishReport", new object[] {
                        arg_customsid,
                        arg_nullcount}, this.CustomEnglishReportOperationCompleted, userState);
        }

        /// <summary>
        /// Completion entry point posted by InvokeAsync. It runs once per finished, failed or
        /// cancelled call.
        /// </summary>
        private void OnCustomEnglishReportOperationCompleted(object arg) {
            // With no subscriber attached, the report bytes or the error of this call are dropped
            // here.
            if ((this.customEnglishReportCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. When Error is
                // set or Cancelled is true, the Results content cannot be relied on.
                this.customEnglishReportCompleted(this, new CustomEnglishReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdateFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdateFile([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bytes) {
            // No return value is read, but Invoke still blocks until the server answers, and a
            // fault still throws out of this method.
            this.Invoke("InsertUpdateFile", new object[] {
                        bytes});
        }

        /// <remarks/>
        public void InsertUpdateFileAsync(byte[] bytes) {
            // Delegates to the three-argument overload with a null userState.
            this.InsertUpdateFileAsync(bytes, null);
        }

        /// <remarks/>
        public void InsertUpdateFileAsync(byte[] bytes, object userState) {
            // Same lazy, one-time creation of the callback as the other operations. Each operation
            // caches its own delegate.
            if ((this.InsertUpdateFileOperationCompleted == null)) {
                this.InsertUpdateFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUpdateFileOperationCompleted);
            }
            // The byte array is sent base64 encoded inside one request, so the message size grows
            // by about a third over the raw length: a 9 MB upload becomes about 12 MB of text.
            this.InvokeAsync("InsertUpdateFile", new object[] {
                        bytes}, this.InsertUpdateFileOperationCompleted, userState);
        }

        /// <summary>
        /// A void operation has no Results to hand on, so only the status fields are forwarded.
        /// </summary>
        private void OnInsertUpdateFileOperationCompleted(object arg) {
            if ((this.insertUpdateFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args are built from Error, Cancelled and UserState only. A subscriber must
                // check Error to learn whether the upload reached the server.
                this.insertUpdateFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertDecMarkLob", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertDecMarkLob(string arg_customsid, string arg_AttachName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] arg_bytes) {
            // arg_customsid is sent as a string here, while most operations in this class send it
            // as a long. The element types in the array must match this method's signature, or
            // serialization fails.
            this.Invoke("InsertDecMarkLob", new object[] {
                        arg_customsid,
                        arg_AttachName,
                        arg_bytes});
        }

        /// <remarks/>
        public void InsertDecMarkLobAsync(string arg_customsid, string arg_AttachName, byte[] arg_bytes) {
            // Forwards to the four-argument overload with a null userState.
            this.InsertDecMarkLobAsync(arg_customsid, arg_AttachName, arg_bytes, null);
        }

        /// <remarks/>
        public void InsertDecMarkLobAsync(string arg_customsid, string arg_AttachName, byte[] arg_bytes, object userState) {
            // Creates the completion callback once and keeps it for later InsertDecMarkLob calls.
            if ((this.InsertDecMarkLobOperationCompleted == null)) {
                this.InsertDecMarkLobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDecMarkLobOperationCompleted);
            }
            // The order customsid, attachment name, bytes must stay the same as the parameter
            // order of InsertDecMarkLob, because the proxy serializes by position.
            this.InvokeAsync("InsertDecMarkLob", new object[] {
                        arg_customsid,
                        arg_AttachName,
                        arg_bytes}, this.InsertDecMarkLobOperationCompleted, userState);
        }

        private void OnInsertDecMarkLobOperationCompleted(object arg) {
            // Without a subscriber the outcome of the upload is not reported anywhere.
            if ((this.insertDecMarkLobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args: the operation returns nothing, so Error and Cancelled are
                // the only outcome a caller gets.
                this.insertDecMarkLobCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownFile(string direct, string fileName) {
            // direct and fileName go out as two separate string elements. The whole file comes
            // back in one response, so memory use on both ends grows with the file size.
            object[] results = this.Invoke("DownFile", new object[] {
                        direct,
                        fileName});
            // A null element in the response becomes a null array after this cast, so callers
            // should check before reading Length.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void DownFileAsync(string direct, string fileName) {
            // Starts the download with a null userState.
            this.DownFileAsync(direct, fileName, null);
        }

        /// <remarks/>
        public void DownFileAsync(string direct, string fileName, object userState) {
            if ((this.DownFileOperationCompleted == null)) {
                // The callback is created once and reused by later DownFile calls.
                this.DownFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownFileOperationCompleted);
            }
            // The two strings are posted as given. No path joining or validation happens on this
            // side.
            this.InvokeAsync("DownFile", new object[] {
                        direct,
                        fileName}, this.DownFileOperationCompleted, userState);
        }

        private void OnDownFileOperationCompleted(object arg) {
            if ((this.downFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DownFileCompletedEventArgs gets the whole Results array, with the file bytes at
                // index 0.
                this.downFileCompleted(this, new DownFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersion() {
            // An empty argument array is sent because GetVersion takes no parameters. The request
            // body is just the empty wrapper element.
            object[] results = this.Invoke("GetVersion", new object[0]);
            // The return value is unboxed from the object array, which requires the deserializer
            // to have stored a boxed Int32 at index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void GetVersionAsync() {
            // Passes a null userState to the full overload.
            this.GetVersionAsync(null);
        }

        /// <remarks/>
        public void GetVersionAsync(object userState) {
            if ((this.GetVersionOperationCompleted == null)) {
                this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
            }
            // An empty parameter array again, matching the synchronous call.
            this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
        }

        private void OnGetVersionOperationCompleted(object arg) {
            if ((this.getVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The version number reaches subscribers inside GetVersionCompletedEventArgs built
                // from Results.
                this.getVersionCompleted(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BackupDataBase", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BackupDataBase() {
            // This operation has only a blocking form here. The caller waits for the server's
            // whole reply.
            object[] results = this.Invoke("BackupDataBase", new object[0]);
            // The reply string is taken from index 0 without inspection.
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCsFee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetCsFee(long arg_customsid, string arg_username) {
            // A void call: the fee request is sent and nothing but a possible fault comes back.
            this.Invoke("GetCsFee", new object[] {
                        arg_customsid,
                        arg_username});
        }

        /// <remarks/>
        public void GetCsFeeAsync(long arg_customsid, string arg_username) {
            this.GetCsFeeAsync(arg_customsid, arg_username, null);
        }

        /// <remarks/>
        public void GetCsFeeAsync(long arg_customsid, string arg_username, object userState) {
            // Creates and caches the completion callback on first use.
            if ((this.GetCsFeeOperationCompleted == null)) {
                this.GetCsFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCsFeeOperationCompleted);
            }
            // arg_customsid goes as a long and arg_username as a string, in that order.
            this.InvokeAsync("GetCsFee", new object[] {
                        arg_customsid,
                        arg_username}, this.GetCsFeeOperationCompleted, userState);
        }

        private void OnGetCsFeeOperationCompleted(object arg) {
            if ((this.getCsFeeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status is forwarded because GetCsFee returns nothing.
                this.getCsFeeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetValidFee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetValidFee(long arg_fee_did) {
            // Sends the single long id. Success is signalled only by the absence of an exception.
            this.Invoke("SetValidFee", new object[] {
                        arg_fee_did});
        }

        /// <remarks/>
        public void SetValidFeeAsync(long arg_fee_did) {
            this.SetValidFeeAsync(arg_fee_did, null);
        }

        /// <remarks/>
        public void SetValidFeeAsync(long arg_fee_did, object userState) {
            // The shared callback is built on the first async SetValidFee call.
            if ((this.SetValidFeeOperationCompleted == null)) {
                this.SetValidFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetValidFeeOperationCompleted);
            }
            this.InvokeAsync("SetValidFee", new object[] {
                        arg_fee_did}, this.SetValidFeeOperationCompleted, userState);
        }

        private void OnSetValidFeeOperationCompleted(object arg) {
            if ((this.setValidFeeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers learn of failure only through Error on these plain args.
                this.setValidFeeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Profit_Detail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Profit_Detail(long arg_customsid) {
            // One long id goes out and a base64 payload comes back, decoded to bytes before the
            // return.
            object[] results = this.Invoke("Profit_Detail", new object[] {
                        arg_customsid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void Profit_DetailAsync(long arg_customsid) {
            this.Profit_DetailAsync(arg_customsid, null);
        }

        /// <remarks/>
        public void Profit_DetailAsync(long arg_customsid, object userState) {
            if ((this.Profit_DetailOperationCompleted == null)) {
                this.Profit_DetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProfit_DetailOperationCompleted);
            }
            // Same single-argument array as the blocking call.
            this.InvokeAsync("Profit_Detail", new object[] {
                        arg_customsid}, this.Profit_DetailOperationCompleted, userState);
        }

        private void OnProfit_DetailOperationCompleted(object arg) {
            if ((this.profit_DetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Profit_DetailCompletedEventArgs wraps the Results array for subscribers.
                this.profit_DetailCompleted(this, new Profit_DetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnString", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReturnString(string tempStrSQL) {
            // The text in tempStrSQL is sent as a string element, and the XML serializer escapes
            // characters such as < and & on the way.
            object[] results = this.Invoke("ReturnString", new object[] {
                        tempStrSQL});
            // The server's string reply is returned as is, and a missing element yields null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void ReturnStringAsync(string tempStrSQL) {
            this.ReturnStringAsync(tempStrSQL, null);
        }

        /// <remarks/>
        public void ReturnStringAsync(string tempStrSQL, object userState) {
            if ((this.ReturnStringOperationCompleted == null)) {
                this.ReturnStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnStringOperationCompleted);
            }
            // The text goes out untouched, exactly as in the blocking call.
            this.InvokeAsync("ReturnString", new object[] {
                        tempStrSQL}, this.ReturnStringOperationCompleted, userState);
        }

        private void OnReturnStringOperationCompleted(object arg) {
            if ((this.returnStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned string reaches subscribers through ReturnStringCompletedEventArgs.
                this.returnStringCompleted(this, new ReturnStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SumStillAmt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SumStillAmt(string arg_csno, string arg_bgdate, string arg_eddate, string arg_flag) {
            // The two dates and the flag are strings, so their format is whatever the server
            // parses. Nothing here checks or converts them, and swapping arg_bgdate with
            // arg_eddate goes unnoticed at this end.
            object[] results = this.Invoke("SumStillAmt", new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate,
                        arg_flag});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void SumStillAmtAsync(string arg_csno, string arg_bgdate, string arg_eddate, string arg_flag) {
            this.SumStillAmtAsync(arg_csno, arg_bgdate, arg_eddate, arg_flag, null);
        }

        /// <remarks/>
        public void SumStillAmtAsync(string arg_csno, string arg_bgdate, string arg_eddate, string arg_flag, object userState) {
            // Builds the SumStillAmt callback once.
            if ((this.SumStillAmtOperationCompleted == null)) {
                this.SumStillAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSumStillAmtOperationCompleted);
            }
            // The four strings must stay in the order csno, begin date, end date, flag to match
            // the parameter order of SumStillAmt.
            this.InvokeAsync("SumStillAmt", new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate,
                        arg_flag}, this.SumStillAmtOperationCompleted, userState);
        }

        private void OnSumStillAmtOperationCompleted(object arg) {
            if ((this.sumStillAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned bytes are reached through SumStillAmtCompletedEventArgs.
                this.sumStillAmtCompleted(this, new SumStillAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Account_Log", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Account_Log(string arg_accountno, string arg_bgdate, string arg_eddate) {
            // The account number and date range are sent as three strings, and the result bytes
            // arrive base64 decoded.
            object[] results = this.Invoke("Account_Log", new object[] {
                        arg_accountno,
                        arg_bgdate,
                        arg_eddate});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void Account_LogAsync(string arg_accountno, string arg_bgdate, string arg_eddate) {
            this.Account_LogAsync(arg_accountno, arg_bgdate, arg_eddate, null);
        }

        /// <remarks/>
        public void Account_LogAsync(string arg_accountno, string arg_bgdate, string arg_eddate, object userState) {
            if ((this.Account_LogOperationCompleted == null)) {
                this.Account_LogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccount_LogOperationCompleted);
            }
            // Same three-element array, posted without blocking the caller.
            this.InvokeAsync("Account_Log", new object[] {
                        arg_accountno,
                        arg_bgdate,
                        arg_eddate}, this.Account_LogOperationCompleted, userState);
        }

        private void OnAccount_LogOperationCompleted(object arg) {
            if ((this.account_LogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Account_LogCompletedEventArgs carries Results to subscribers.
                this.account_LogCompleted(this, new Account_LogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NetProfits", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] NetProfits(string arg_bgdate, string arg_eddate) {
            // Only a date range goes out, as two strings, and a byte payload comes back.
            object[] results = this.Invoke("NetProfits", new object[] {
                        arg_bgdate,
                        arg_eddate});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void NetProfitsAsync(string arg_bgdate, string arg_eddate) {
            this.NetProfitsAsync(arg_bgdate, arg_eddate, null);
        }

        /// <remarks/>
        public void NetProfitsAsync(string arg_bgdate, string arg_eddate, object userState) {
            if ((this.NetProfitsOperationCompleted == null)) {
                this.NetProfitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNetProfitsOperationCompleted);
            }
            // The date strings are passed through unchanged.
            this.InvokeAsync("NetProfits", new object[] {
                        arg_bgdate,
                        arg_eddate}, this.NetProfitsOperationCompleted, userState);
        }

        private void OnNetProfitsOperationCompleted(object arg) {
            if ((this.netProfitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the payload from NetProfitsCompletedEventArgs.
                this.netProfitsCompleted(this, new NetProfitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Decompress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Decompress([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, string direct, string fileName) {
            // The data array is sent base64 encoded together with the target directory and file
            // name, and the server returns an int.
            object[] results = this.Invoke("Decompress", new object[] {
                        data,
                        direct,
                        fileName});
            // The int result is unboxed from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void DecompressAsync(byte[] data, string direct, string fileName) {
            this.DecompressAsync(data, direct, fileName, null);
        }

        /// <remarks/>
        public void DecompressAsync(byte[] data, string direct, string fileName, object userState) {
            // Builds the Decompress callback once on first use.
            if ((this.DecompressOperationCompleted == null)) {
                this.DecompressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDecompressOperationCompleted);
            }
            // The bytes, directory and name are posted in the same order as the blocking
            // Decompress call.
            this.InvokeAsync("Decompress", new object[] {
                        data,
                        direct,
                        fileName}, this.DecompressOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FeeAmt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FeeAmt(string arg_csid, string arg_csno, long arg_CustomsID, string arg_feetype, string arg_feename) {
            // Strings and a long are mixed here, so the position of arg_CustomsID, third, must
            // match the signature exactly.
            object[] results = this.Invoke("FeeAmt", new object[] {
                        arg_csid,
                        arg_csno,
                        arg_CustomsID,
                        arg_feetype,
                        arg_feename});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void FeeAmtAsync(string arg_csid, string arg_csno, long arg_CustomsID, string arg_feetype, string arg_feename) {
            this.FeeAmtAsync(arg_csid, arg_csno, arg_CustomsID, arg_feetype, arg_feename, null);
        }

        /// <remarks/>
        public void FeeAmtAsync(string arg_csid, string arg_csno, long arg_CustomsID, string arg_feetype, string arg_feename, object userState) {
            if ((this.FeeAmtOperationCompleted == null)) {
                this.FeeAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFeeAmtOperationCompleted);
            }
            // Same five-element array in the same order as FeeAmt.
            this.InvokeAsync("FeeAmt", new object[] {
                        arg_csid,
                        arg_csno,
                        arg_CustomsID,
                        arg_feetype,
                        arg_feename}, this.FeeAmtOperationCompleted, userState);
        }

        private void OnFeeAmtOperationCompleted(object arg) {
            if ((this.feeAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // FeeAmtCompletedEventArgs wraps the returned bytes for subscribers.
                this.feeAmtCompleted(this, new FeeAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FeeAmtDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FeeAmtDetail(string arg_csid, string arg_csno, long arg_CustomsID, long arg_CustomstruckID, string arg_feetype, string arg_feename) {
            // Like FeeAmt, but it adds arg_CustomstruckID as a fourth, long element, so the
            // request carries six children in the order shown.
            object[] results = this.Invoke("FeeAmtDetail", new object[] {
                        arg_csid,
                        arg_csno,
                        arg_CustomsID,
                        arg_CustomstruckID,
                        arg_feetype,
                        arg_feename});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void FeeAmtDetailAsync(string arg_csid, string arg_csno, long arg_CustomsID, long arg_CustomstruckID, string arg_feetype, string arg_feename) {
            this.FeeAmtDetailAsync(arg_csid, arg_csno, arg_CustomsID, arg_CustomstruckID, arg_feetype, arg_feename, null);
        }

        /// <remarks/>
        public void FeeAmtDetailAsync(string arg_csid, string arg_csno, long arg_CustomsID, long arg_CustomstruckID, string arg_feetype, string arg_feename, object userState) {
            if ((this.FeeAmtDetailOperationCompleted == null)) {
                this.FeeAmtDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFeeAmtDetailOperationCompleted);
            }
            // The six values keep the order of FeeAmtDetail's parameters.
            this.InvokeAsync("FeeAmtDetail", new object[] {
                        arg_csid,
                        arg_csno,
                        arg_CustomsID,
                        arg_CustomstruckID,
                        arg_feetype,
                        arg_feename}, this.FeeAmtDetailOperationCompleted, userState);
        }

        private void OnFeeAmtDetailOperationCompleted(object arg) {
            if ((this.feeAmtDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // FeeAmtDetailCompletedEventArgs carries Results on to subscribers.
                this.feeAmtDetailCompleted(this, new FeeAmtDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CustomsXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CustomsXML(long arg_customsid) {
            // One long id is sent, and the returned base64 payload is decoded into the byte array.
            object[] results = this.Invoke("CustomsXML", new object[] {
                        arg_customsid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void CustomsXMLAsync(long arg_customsid) {
            this.CustomsXMLAsync(arg_customsid, null);
        }

        /// <remarks/>
        public void CustomsXMLAsync(long arg_customsid, object userState) {
            if ((this.CustomsXMLOperationCompleted == null)) {
                this.CustomsXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomsXMLOperationCompleted);
            }
            // Posts the single id without blocking the caller.
            this.InvokeAsync("CustomsXML", new object[] {
                        arg_customsid}, this.CustomsXMLOperationCompleted, userState);
        }

        private void OnCustomsXMLOperationCompleted(object arg) {
            if ((this.customsXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CustomsXMLCompletedEventArgs exposes the returned bytes.
                this.customsXMLCompleted(this, new CustomsXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SingleXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SingleXML(long arg_customsid) {
            // Same shape as CustomsXML: one long id out, one byte array back.
            object[] results = this.Invoke("SingleXML", new object[] {
                        arg_customsid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void SingleXMLAsync(long arg_customsid) {
            this.SingleXMLAsync(arg_customsid, null);
        }

        /// <remarks/>
        public void SingleXMLAsync(long arg_customsid, object userState) {
            if ((this.SingleXMLOperationCompleted == null)) {
                this.SingleXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSingleXMLOperationCompleted);
            }
            // The single-element array matches the synchronous SingleXML call.
            this.InvokeAsync("SingleXML", new object[] {
                        arg_customsid}, this.SingleXMLOperationCompleted, userState);
        }

        private void OnSingleXMLOperationCompleted(object arg) {
            if ((this.singleXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SingleXMLCompletedEventArgs wraps Results for subscribers.
                this.singleXMLCompleted(this, new SingleXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public void CustomReportAsync(long arg_customsid, int arg_nullcount, object userState) {
            // This overload takes a userState directly. The callback is still built only once.
            if ((this.CustomReportOperationCompleted == null)) {
                this.CustomReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomReportOperationCompleted);
            }
            // The operation name here is not a literal but the value returned by iAGT7PZUW.
            // InvokeAsync looks up a method of this class by that value, so the value must name a
            // method carrying a SoapDocumentMethod attribute.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176724), new object[] {
                        arg_customsid,
                        arg_nullcount}, this.CustomReportOperationCompleted, userState);
        }

        private void OnCustomReportOperationCompleted(object arg) {
            if ((this.customReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The report payload goes to subscribers inside CustomReportCompletedEventArgs.
                this.customReportCompleted(this, new CustomReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns true only for an absolute URL whose host is localhost, in any letter case, and
        /// whose port is 1024 or higher.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // The second test compares references, so it matches the shared string.Empty instance.
            // Null also returns false before any parsing.
            if (((url == null) 
                        || ((object)(url) == (object)(string.Empty)))) {
                return false;
            }
            // The Uri constructor throws UriFormatException for a relative or malformed string, so
            // only absolute URLs get past this line.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Any other host, or localhost on a port below 1024, ends here.
            return false;
        }
    }
}

#pragma warning restore 1591
