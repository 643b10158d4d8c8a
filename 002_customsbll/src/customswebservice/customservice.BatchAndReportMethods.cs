/*
 * Wraps remote SOAP operations as methods of the customservice proxy, each with a blocking form
 * and an event-based asynchronous form. A blocking call passes a method name and an ordered
 * argument array to Invoke, which serializes them using the settings on that method's
 * SoapDocumentMethodAttribute and returns the response values; element 0 holds the return value
 * and is cast to the declared type. An asynchronous call creates its SendOrPostCallback field on
 * first use and starts InvokeAsync with it. When the call ends, the callback turns the
 * InvokeCompletedEventArgs into a typed completion argument and raises the matching completion
 * event. The blocking and asynchronous members of one operation pass the same number to
 * fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW, because both must resolve to the same method
 * name.
 */
namespace customs_bll.customswebservice {
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call and returns at once; the outcome arrives only through the completion
        /// event, which is raised after the response or an error comes back. Before calling, decide
        /// whether userState must tell overlapping requests apart.
        /// </summary>
        public void ExcStrAsync(string arg_sql, object userState) {
            // The callback delegate is built once per proxy instance and reused for every later
            // call, so repeated calls allocate nothing here. It is not guarded by a lock, but a
            // race would only build two equal delegates.
            if ((this.ExcStrOperationCompleted == null)) {
                this.ExcStrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExcStrOperationCompleted);
            }
            // Invoke and InvokeAsync look up the client method by this name among the proxy's
            // methods that carry a SOAP method attribute, and the array elements are matched to
            // that method's parameters by position. Adding, removing or reordering an argument
            // here therefore requires the same change in the attributed method.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176408), new object[] {
                        arg_sql}, this.ExcStrOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync calls this through the synchronization context it captured, so a handler
        /// subscribed from a UI thread usually runs on that thread. If nothing is subscribed, the
        /// result and any error are discarded without notice.
        /// </summary>
        private void OnExcStrOperationCompleted(object arg) {
            if ((this.excStrCompleted != null)) {
                // The framework always passes an InvokeCompletedEventArgs to this callback, so the
                // direct cast cannot fail in normal use.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. When Error is
                // set or the call was cancelled, Results carries no usable value, so handlers must
                // check those flags before they read the result.
                this.excStrCompleted(this, new ExcStrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Null is allowed for any number of calls in flight, but such
        /// calls cannot be told apart in the handler or cancelled one at a time.
        /// </summary>
        public void GetServerDateAsync() {
            this.GetServerDateAsync(null);
        }

        /// <summary>
        /// A non-null userState must be unique among the calls still in flight on this proxy,
        /// because the base protocol keys pending calls by it. It is handed back unchanged in the
        /// completion arguments.
        /// </summary>
        public void GetServerDateAsync(object userState) {
            if ((this.GetServerDateOperationCompleted == null)) {
                this.GetServerDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerDateOperationCompleted);
            }
            // The operation takes no parameters, so an empty array is sent. The number is the same
            // one GetServerDate uses below, which keeps both forms bound to one operation.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176424), new object[0], this.GetServerDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Works like the other completion callbacks but produces GetServerDateCompletedEventArgs,
        /// whose result is the server's DateTime.
        /// </summary>
        private void OnGetServerDateOperationCompleted(object arg) {
            if ((this.getServerDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServerDateCompleted(this, new GetServerDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document-literal with wrapped parameters: the request body is one element named after
        /// the operation, in the request namespace given here, with one child element per
        /// parameter. The SOAP action string goes in the request header, and the server uses it to
        /// pick the operation.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerDate() {
            // Blocks the calling thread until the response arrives or the proxy timeout expires. A
            // SOAP fault comes back as an exception, not as a value in results.
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176424), new object[0]);
            // Unboxing to a value type: a null results[0] throws a NullReferenceException, and a
            // value of another type throws an InvalidCastException.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// The zipped buffer is carried as one argument, so the whole payload is held in memory and
        /// sent in one request.
        /// </summary>
        public void BatchAddAsync(byte[] zipBuffer, string tablename) {
            this.BatchAddAsync(zipBuffer, tablename, null);
        }
        
        public void BatchAddAsync(byte[] zipBuffer, string tablename, object userState) {
            if ((this.BatchAddOperationCompleted == null)) {
                this.BatchAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBatchAddOperationCompleted);
            }
            // zipBuffer comes before tablename, matching the parameter order of BatchAdd below;
            // swapping them would pair each value with the wrong element.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176454), new object[] {
                        zipBuffer,
                        tablename}, this.BatchAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// BatchAddCompletedEventArgs wraps the raw result array; the int count is read from it,
        /// not from this callback.
        /// </summary>
        private void OnBatchAddOperationCompleted(object arg) {
            if ((this.batchAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.batchAddCompleted(this, new BatchAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the meaning of the int result differs between this and MulBatchAdd; the calling
        /// pattern is the same.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BatchAdd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BatchAdd([global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] zipBuffer, string tablename) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176454), new object[] {
                        zipBuffer,
                        tablename});
            // The server's int reply is unboxed here. A null or non-int element throws, as for
            // GetServerDate.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Like BatchAdd but with no table name, so any choice of targets is left to the server and
        /// the archive contents.
        /// </summary>
        public void MulBatchAddAsync(byte[] zipBuffer) {
            this.MulBatchAddAsync(zipBuffer, null);
        }
        
        public void MulBatchAddAsync(byte[] zipBuffer, object userState) {
            if ((this.MulBatchAddOperationCompleted == null)) {
                this.MulBatchAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMulBatchAddOperationCompleted);
            }
            // The argument array has one element, zipBuffer, matching MulBatchAdd's single
            // parameter.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176474), new object[] {
                        zipBuffer}, this.MulBatchAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises mulBatchAddCompleted only when it has subscribers; nothing is queued for handlers
        /// added after the call ends.
        /// </summary>
        private void OnMulBatchAddOperationCompleted(object arg) {
            if ((this.mulBatchAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mulBatchAddCompleted(this, new MulBatchAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Its result is an int unboxed from results[0], like BatchAdd.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MulBatchAdd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MulBatchAdd([global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] zipBuffer) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176474), new object[] {
                        zipBuffer});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// arg_csno is sent as given; this proxy does no checking or trimming before serialization.
        /// </summary>
        public void Still_AmtAsync(string arg_csno) {
            this.Still_AmtAsync(arg_csno, null);
        }
        
        public void Still_AmtAsync(string arg_csno, object userState) {
            if ((this.Still_AmtOperationCompleted == null)) {
                this.Still_AmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStill_AmtOperationCompleted);
            }
            // Pass the same number as Still_Amt below so both forms reach the same operation.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176500), new object[] {
                        arg_csno}, this.Still_AmtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the returned byte array in Still_AmtCompletedEventArgs for the subscriber.
        /// </summary>
        private void OnStill_AmtOperationCompleted(object arg) {
            if ((this.still_AmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.still_AmtCompleted(this, new Still_AmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The extra return attribute states that the response element holds base64 text, which the
        /// serializer decodes back to a byte array.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Still_Amt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Still_Amt(string arg_csno) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176500), new object[] {
                        arg_csno});
            // A reference cast, so a missing or nil response element yields null instead of
            // throwing. Callers must handle a null array before reading its length.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The begin and end dates are strings, so their format is whatever the caller builds; the
        /// proxy sends the text as is and checks neither its order nor its validity.
        /// </summary>
        public void GatheringSummaryAsync(string arg_csno, string arg_bgdate, string arg_eddate) {
            this.GatheringSummaryAsync(arg_csno, arg_bgdate, arg_eddate, null);
        }
        
        public void GatheringSummaryAsync(string arg_csno, string arg_bgdate, string arg_eddate, object userState) {
            if ((this.GatheringSummaryOperationCompleted == null)) {
                this.GatheringSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGatheringSummaryOperationCompleted);
            }
            // Three arguments in the order csno, begin date, end date, matching GatheringSummary's
            // parameter list.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176522), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate}, this.GatheringSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same pattern as the other completion callbacks, producing
        /// GatheringSummaryCompletedEventArgs.
        /// </summary>
        private void OnGatheringSummaryOperationCompleted(object arg) {
            if ((this.gatheringSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gatheringSummaryCompleted(this, new GatheringSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument layout and byte-array result as PaySummary and Profits; only the operation
        /// name differs.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GatheringSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GatheringSummary(string arg_csno, string arg_bgdate, string arg_eddate) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176522), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate});
            // Yields null instead of throwing when the server returns no element, as with
            // Still_Amt.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Shares its parameter shape with GatheringSummaryAsync and ProfitsAsync, so mixing up
        /// which method is called still compiles but asks for a different report.
        /// </summary>
        public void PaySummaryAsync(string arg_csno, string arg_bgdate, string arg_eddate) {
            this.PaySummaryAsync(arg_csno, arg_bgdate, arg_eddate, null);
        }
        
        public void PaySummaryAsync(string arg_csno, string arg_bgdate, string arg_eddate, object userState) {
            if ((this.PaySummaryOperationCompleted == null)) {
                this.PaySummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaySummaryOperationCompleted);
            }
            // The number selects the PaySummary operation and must match the one in PaySummary
            // below.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176558), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate}, this.PaySummaryOperationCompleted, userState);
        }
        
        private void OnPaySummaryOperationCompleted(object arg) {
            if ((this.paySummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.paySummaryCompleted(this, new PaySummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking counterpart of PaySummaryAsync, returning the decoded bytes.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PaySummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PaySummary(string arg_csno, string arg_bgdate, string arg_eddate) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176558), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, like the other short overloads.
        /// </summary>
        public void ProfitsAsync(string arg_csno, string arg_bgdate, string arg_eddate) {
            this.ProfitsAsync(arg_csno, arg_bgdate, arg_eddate, null);
        }
        
        public void ProfitsAsync(string arg_csno, string arg_bgdate, string arg_eddate, object userState) {
            if ((this.ProfitsOperationCompleted == null)) {
                this.ProfitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProfitsOperationCompleted);
            }
            // Argument order here must follow the Profits parameter list: csno, begin date, end
            // date.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176582), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate}, this.ProfitsOperationCompleted, userState);
        }
        
        private void OnProfitsOperationCompleted(object arg) {
            if ((this.profitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.profitsCompleted(this, new ProfitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Its settings match those of the other report methods, so the request differs only in the
        /// operation name and SOAP action.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Profits", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Profits(string arg_csno, string arg_bgdate, string arg_eddate) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176582), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Adds arg_feetype as a fourth string after the date range, and it is serialized after it.
        /// </summary>
        public void ReceiveReportAsync(string arg_csno, string arg_bgdate, string arg_eddate, string arg_feetype) {
            this.ReceiveReportAsync(arg_csno, arg_bgdate, arg_eddate, arg_feetype, null);
        }
        
        public void ReceiveReportAsync(string arg_csno, string arg_bgdate, string arg_eddate, string arg_feetype, object userState) {
            if ((this.ReceiveReportOperationCompleted == null)) {
                this.ReceiveReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveReportOperationCompleted);
            }
            // Four arguments; arg_feetype is last, matching ReceiveReport's parameter order.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176600), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate,
                        arg_feetype}, this.ReceiveReportOperationCompleted, userState);
        }
        
        private void OnReceiveReportOperationCompleted(object arg) {
            if ((this.receiveReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.receiveReportCompleted(this, new ReceiveReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a base64-decoded byte array, like the summary methods above.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReceiveReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReceiveReport(string arg_csno, string arg_bgdate, string arg_eddate, string arg_feetype) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176600), new object[] {
                        arg_csno,
                        arg_bgdate,
                        arg_eddate,
                        arg_feetype});
            // A null response gives a null array here, not an empty one.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The four log fields are free strings sent as given; nothing here fills in the computer
        /// name or IP, so callers must supply them.
        /// </summary>
        public void InsertLogAsync(string arg_username, string arg_computename, string arg_computeip, string arg_oparatememo) {
            this.InsertLogAsync(arg_username, arg_computename, arg_computeip, arg_oparatememo, null);
        }
        
        public void InsertLogAsync(string arg_username, string arg_computename, string arg_computeip, string arg_oparatememo, object userState) {
            if ((this.InsertLogOperationCompleted == null)) {
                this.InsertLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLogOperationCompleted);
            }
            // The argument order username, computer name, IP, memo must match InsertLog's
            // parameters.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176630), new object[] {
                        arg_username,
                        arg_computename,
                        arg_computeip,
                        arg_oparatememo}, this.InsertLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// The operation returns nothing, so this callback uses the plain AsyncCompletedEventArgs
        /// and drops invokeArgs.Results. Handlers learn only about success, error or cancellation.
        /// </summary>
        private void OnInsertLogOperationCompleted(object arg) {
            if ((this.insertLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation: the response carries no value, but a fault still surfaces as an
        /// exception from Invoke.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertLog(string arg_username, string arg_computename, string arg_computeip, string arg_oparatememo) {
            // The results array is ignored because the operation returns no value.
            this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176630), new object[] {
                        arg_username,
                        arg_computename,
                        arg_computeip,
                        arg_oparatememo});
        }
        
        /// <summary>
        /// arg_userid is a long and is serialized as a 64-bit integer element, so its full range
        /// reaches the server without truncation.
        /// </summary>
        public void InsertTrendAsync(long arg_userid, string arg_tile, string arg_memo) {
            this.InsertTrendAsync(arg_userid, arg_tile, arg_memo, null);
        }
        
        public void InsertTrendAsync(long arg_userid, string arg_tile, string arg_memo, object userState) {
            if ((this.InsertTrendOperationCompleted == null)) {
                this.InsertTrendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTrendOperationCompleted);
            }
            // The boxed long is placed first, then the two strings, matching InsertTrend's
            // parameter order.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176652), new object[] {
                        arg_userid,
                        arg_tile,
                        arg_memo}, this.InsertTrendOperationCompleted, userState);
        }
        
        private void OnInsertTrendOperationCompleted(object arg) {
            if ((this.insertTrendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with InsertLog, no result is reported, only the error and cancellation state
                // and userState.
                this.insertTrendCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking counterpart of InsertTrendAsync; it returns once the server responds.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertTrend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertTrend(long arg_userid, string arg_tile, string arg_memo) {
            this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176652), new object[] {
                        arg_userid,
                        arg_tile,
                        arg_memo});
        }
        
        /// <summary>
        /// Shortcut that forwards to the userState overload with null.
        /// </summary>
        public void SaveAsAsync(long arg_customsid) {
            this.SaveAsAsync(arg_customsid, null);
        }
        
        public void SaveAsAsync(long arg_customsid, object userState) {
            if ((this.SaveAsOperationCompleted == null)) {
                this.SaveAsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAsOperationCompleted);
            }
            // Single-argument call; the id is serialized as a long element.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176678), new object[] {
                        arg_customsid}, this.SaveAsOperationCompleted, userState);
        }
        
        private void OnSaveAsOperationCompleted(object arg) {
            if ((this.saveAsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsCompleted(this, new SaveAsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a long taken from the reply, unboxed so that null or another type throws.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveAs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveAs(long arg_customsid) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176678), new object[] {
                        arg_customsid});
            // Unboxing to long requires the element to be exactly a boxed long; a boxed int, for
            // example, throws an InvalidCastException.
            return ((long)(results[0]));
        }
        
        /// <summary>
        /// The operation name is spelled ComstomSaveAs and must stay so, because the name and SOAP
        /// action are matched by exact text.
        /// </summary>
        public void ComstomSaveAsAsync(long arg_customsid, string arg_customno, string arg_type) {
            this.ComstomSaveAsAsync(arg_customsid, arg_customno, arg_type, null);
        }
        
        public void ComstomSaveAsAsync(long arg_customsid, string arg_customno, string arg_type, object userState) {
            if ((this.ComstomSaveAsOperationCompleted == null)) {
                this.ComstomSaveAsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnComstomSaveAsOperationCompleted);
            }
            // Arguments follow ComstomSaveAs's parameter order: id, customno, type.
            this.InvokeAsync(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176694), new object[] {
                        arg_customsid,
                        arg_customno,
                        arg_type}, this.ComstomSaveAsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the long result in ComstomSaveAsCompletedEventArgs for the subscriber.
        /// </summary>
        private void OnComstomSaveAsOperationCompleted(object arg) {
            if ((this.comstomSaveAsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.comstomSaveAsCompleted(this, new ComstomSaveAsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends SaveAs with two string arguments; it also returns a long unboxed from
        /// results[0].
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ComstomSaveAs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long ComstomSaveAs(long arg_customsid, string arg_customno, string arg_type) {
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176694), new object[] {
                        arg_customsid,
                        arg_customno,
                        arg_type});
            // Throws if the reply element is missing, since null cannot be unboxed to long.
            return ((long)(results[0]));
        }
        
        /// <summary>
        /// Returns base64-decoded bytes; arg_nullcount is an int sent alongside the id.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CustomReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CustomReport(long arg_customsid, int arg_nullcount) {
            // Both arguments are boxed value types, long then int, in the order of this method's
            // parameters.
            object[] results = this.Invoke(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(176724), new object[] {
                        arg_customsid,
                        arg_nullcount});
            // A missing response element gives null, not an empty array.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that also takes userState, which starts
        /// the call the same way as the other asynchronous methods.
        /// </summary>
        public void CustomReportAsync(long arg_customsid, int arg_nullcount) {
            this.CustomReportAsync(arg_customsid, arg_nullcount, null);
        }
    }
}
