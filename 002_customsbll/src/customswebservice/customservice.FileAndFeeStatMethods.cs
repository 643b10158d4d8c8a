/*
 * Forwards file, folder and fee-statistics requests to a SOAP web service as a client proxy, and
 * turns each reply back into a typed value or a completion event. Compress through StatFeeDetail
 * each have three parts: a blocking method, a pair of Async overloads, and a private completion
 * handler. The blocking method passes its arguments in declared order to Invoke under the
 * operation's name, then casts element 0 of the returned array to the declared return type. The
 * Async overloads create one SendOrPostCallback per operation on first use, store it in a field of
 * this partial class, and pass it to InvokeAsync along with the caller's userState. When the call
 * ends, that callback copies the framework's InvokeCompletedEventArgs into an operation-specific
 * event-args object and raises the matching completed event field.
 */
namespace customs_bll.customswebservice {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        private void OnDecompressOperationCompleted(object arg) {
            // The completion handler runs only when decompressCompleted is non-null, so a Decompress call started
            // with nothing in decompressCompleted finishes without notice and its result or error is dropped.
            if ((this.decompressCompleted != null)) {
                // InvokeAsync hands its completion callback an InvokeCompletedEventArgs typed as
                // plain object, and this cast recovers Results, Error, Cancelled and UserState
                // from it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, the cancellation flag and the caller's userState pass unchanged
                // into DecompressCompletedEventArgs, so a subscriber sees the same userState it
                // supplied when starting the call and should check Error before reading any
                // result.
                this.decompressCompleted(this, new DecompressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Compress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Compress(string direct, string fileName) {
            // Invoke finds the SOAP metadata by looking up the proxy method named by this string,
            // so the string must stay equal to the C# method name. The array elements are matched
            // to that method's parameters by position, so direct must come before fileName. A SOAP
            // fault from the server is thrown as an exception from this call.
            object[] results = this.Invoke("Compress", new object[] {
                        direct,
                        fileName});
            // The return value is marked base64Binary, so the XML serializer decodes the response
            // element into a byte array; the single return value sits at index 0 of results.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void CompressAsync(string direct, string fileName) {
            // A null userState works for one outstanding call, but results of several concurrent
            // calls started this way cannot be told apart in the completion event.
            this.CompressAsync(direct, fileName, null);
        }
        
        /// <remarks/>
        public void CompressAsync(string direct, string fileName, object userState) {
            // The delegate is built once per proxy instance and kept in this field, so later
            // CompressAsync calls reuse it instead of allocating a new one.
            if ((this.CompressOperationCompleted == null)) {
                this.CompressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompressOperationCompleted);
            }
            // InvokeAsync returns at once while the request runs in the background. The cached
            // callback is later posted through the synchronization context current at this call,
            // which in a UI application is the thread that started it.
            this.InvokeAsync("Compress", new object[] {
                        direct,
                        fileName}, this.CompressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when CompressAsync was called, so compressCompleted
        /// subscribers on a UI thread may update controls directly.
        /// </summary>
        private void OnCompressOperationCompleted(object arg) {
            // If compressCompleted is null when the call finishes, the compressed bytes are discarded even though
            // the server did the work.
            if ((this.compressCompleted != null)) {
                // The argument arrives from InvokeAsync as an InvokeCompletedEventArgs typed as
                // object, the same as in every other handler here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CompressCompletedEventArgs receives the whole Results array; the compressed
                // bytes are its first element, matching the cast Compress makes on the synchronous
                // path.
                this.compressCompleted(this, new CompressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FileExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FileExists(string direct, string fileName) {
            // With wrapped literal style, direct and fileName go out as child elements of a
            // FileExists element in the tempuri namespace, named after these C# parameters, so
            // renaming a parameter changes the request the service receives.
            object[] results = this.Invoke("FileExists", new object[] {
                        direct,
                        fileName});
            // The boxed bool at index 0 is unboxed. The answer reflects the server's files only at
            // the moment of the call, so a later DelFile or RenameFile can make it stale.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void FileExistsAsync(string direct, string fileName) {
            // Delegates with a null userState.
            this.FileExistsAsync(direct, fileName, null);
        }
        
        /// <remarks/>
        public void FileExistsAsync(string direct, string fileName, object userState) {
            // Same one-time delegate creation as the other operations; if the field were ever
            // cleared, the next call would simply rebuild it.
            if ((this.FileExistsOperationCompleted == null)) {
                this.FileExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFileExistsOperationCompleted);
            }
            // userState travels unchanged to FileExistsCompletedEventArgs, so the caller can match
            // each answer to the file it asked about.
            this.InvokeAsync("FileExists", new object[] {
                        direct,
                        fileName}, this.FileExistsOperationCompleted, userState);
        }
        
        private void OnFileExistsOperationCompleted(object arg) {
            // A missing fileExistsCompleted handler means the existence check result is silently lost.
            if ((this.fileExistsCompleted != null)) {
                // Recovers the completion details posted by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean answer stays inside Results, from which FileExistsCompletedEventArgs
                // exposes it to subscribers.
                this.fileExistsCompleted(this, new FileExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DelFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DelFile(string direct, string fileName) {
            // The result array is ignored because the operation returns nothing; a failed delete
            // reaches a synchronous caller only as an exception thrown by Invoke.
            this.Invoke("DelFile", new object[] {
                        direct,
                        fileName});
        }
        
        /// <remarks/>
        public void DelFileAsync(string direct, string fileName) {
            // Forwards with a null userState.
            this.DelFileAsync(direct, fileName, null);
        }
        
        /// <remarks/>
        public void DelFileAsync(string direct, string fileName, object userState) {
            // The delegate is created on the first asynchronous delete and reused after that.
            if ((this.DelFileOperationCompleted == null)) {
                this.DelFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelFileOperationCompleted);
            }
            // Both arguments go out in the same order as in the blocking DelFile, because
            // InvokeAsync uses the same metadata found by the name DelFile.
            this.InvokeAsync("DelFile", new object[] {
                        direct,
                        fileName}, this.DelFileOperationCompleted, userState);
        }
        
        private void OnDelFileOperationCompleted(object arg) {
            // Nothing is reported if delFileCompleted is null, including any error from the delete.
            if ((this.delFileCompleted != null)) {
                // Cast of the posted completion object, as in the other handlers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because DelFile returns nothing, so
                // subscribers can read only Error, Cancelled and UserState.
                this.delFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateFolder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateFolder(string direct) {
            // CreateFolder takes a single argument, so the array has one element.
            object[] results = this.Invoke("CreateFolder", new object[] {
                        direct});
            // The int from the server is unboxed from index 0; what each value means is decided by
            // the service, not by this proxy.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string direct) {
            // Forwards with a null userState.
            this.CreateFolderAsync(direct, null);
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string direct, object userState) {
            // One-time creation of the callback for CreateFolder.
            if ((this.CreateFolderOperationCompleted == null)) {
                this.CreateFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFolderOperationCompleted);
            }
            // The folder path is sent alone and the completion is routed to
            // OnCreateFolderOperationCompleted.
            this.InvokeAsync("CreateFolder", new object[] {
                        direct}, this.CreateFolderOperationCompleted, userState);
        }
        
        private void OnCreateFolderOperationCompleted(object arg) {
            // With createFolderCompleted null, the int result and any error are dropped.
            if ((this.createFolderCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int status is passed inside Results to CreateFolderCompletedEventArgs,
                // together with any error.
                this.createFolderCompleted(this, new CreateFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DelFolder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelFolder(string direct) {
            // Sends only the folder path to the DelFolder operation.
            object[] results = this.Invoke("DelFolder", new object[] {
                        direct});
            // Returns the server's int from index 0; as with CreateFolder, the meaning of each
            // value comes from the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DelFolderAsync(string direct) {
            // Forwards with a null userState.
            this.DelFolderAsync(direct, null);
        }
        
        /// <remarks/>
        public void DelFolderAsync(string direct, object userState) {
            // Callback for DelFolder, created once.
            if ((this.DelFolderOperationCompleted == null)) {
                this.DelFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelFolderOperationCompleted);
            }
            // Starts the delete in the background, passing userState through to the completion
            // event.
            this.InvokeAsync("DelFolder", new object[] {
                        direct}, this.DelFolderOperationCompleted, userState);
        }
        
        private void OnDelFolderOperationCompleted(object arg) {
            // Skipped entirely when delFolderCompleted is null.
            if ((this.delFolderCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DelFolderCompletedEventArgs receives Results, so the int status is available to
                // subscribers on the asynchronous path as well.
                this.delFolderCompleted(this, new DelFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDirectories", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetDirectories(string direct) {
            // The service returns a list of strings, which the serializer rebuilds as a string
            // array in results[0].
            object[] results = this.Invoke("GetDirectories", new object[] {
                        direct});
            // The cast is to string[]; whether the names are full paths or bare folder names
            // depends on what the service sends.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string direct) {
            // Forwards with a null userState.
            this.GetDirectoriesAsync(direct, null);
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string direct, object userState) {
            // One-time creation of the GetDirectories callback.
            if ((this.GetDirectoriesOperationCompleted == null)) {
                this.GetDirectoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectoriesOperationCompleted);
            }
            // The listing arrives later through getDirectoriesCompleted rather than as a return
            // value.
            this.InvokeAsync("GetDirectories", new object[] {
                        direct}, this.GetDirectoriesOperationCompleted, userState);
        }
        
        private void OnGetDirectoriesOperationCompleted(object arg) {
            // No handler in getDirectoriesCompleted means the listing is lost.
            if ((this.getDirectoriesCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetDirectoriesCompletedEventArgs wraps Results, whose first element is the
                // string array.
                this.getDirectoriesCompleted(this, new GetDirectoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RenameFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameFile(string direct, string olefilename, string newfilename) {
            // Three arguments go out in the order direct, olefilename, newfilename; Invoke matches
            // them by position only, so swapping the two names at a call site renames in the wrong
            // direction.
            this.Invoke("RenameFile", new object[] {
                        direct,
                        olefilename,
                        newfilename});
        }
        
        /// <remarks/>
        public void RenameFileAsync(string direct, string olefilename, string newfilename) {
            // Forwards with a null userState.
            this.RenameFileAsync(direct, olefilename, newfilename, null);
        }
        
        /// <remarks/>
        public void RenameFileAsync(string direct, string olefilename, string newfilename, object userState) {
            // The RenameFile callback is created once and then reused.
            if ((this.RenameFileOperationCompleted == null)) {
                this.RenameFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameFileOperationCompleted);
            }
            // The argument order must stay identical to the blocking RenameFile, since both use
            // the metadata of that method.
            this.InvokeAsync("RenameFile", new object[] {
                        direct,
                        olefilename,
                        newfilename}, this.RenameFileOperationCompleted, userState);
        }
        
        private void OnRenameFileOperationCompleted(object arg) {
            // When renameFileCompleted is null, a failed rename goes unreported.
            if ((this.renameFileCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // RenameFile returns nothing, so plain AsyncCompletedEventArgs carries only the
                // error, the cancellation flag and userState.
                this.renameFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RenameFolder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameFolder(string OldDirect, string NewDirect) {
            // OldDirect is sent before NewDirect, and with wrapped literal style each element is
            // named after its parameter, so these capitalized names are what the service sees.
            object[] results = this.Invoke("RenameFolder", new object[] {
                        OldDirect,
                        NewDirect});
            // Returns the int from index 0; its meaning is set by the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameFolderAsync(string OldDirect, string NewDirect) {
            // Forwards with a null userState.
            this.RenameFolderAsync(OldDirect, NewDirect, null);
        }
        
        /// <remarks/>
        public void RenameFolderAsync(string OldDirect, string NewDirect, object userState) {
            // One-time creation of the RenameFolder callback.
            if ((this.RenameFolderOperationCompleted == null)) {
                this.RenameFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameFolderOperationCompleted);
            }
            // Starts the rename in the background; the int status arrives through
            // renameFolderCompleted.
            this.InvokeAsync("RenameFolder", new object[] {
                        OldDirect,
                        NewDirect}, this.RenameFolderOperationCompleted, userState);
        }
        
        private void OnRenameFolderOperationCompleted(object arg) {
            // With renameFolderCompleted null, the outcome is discarded.
            if ((this.renameFolderCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // RenameFolderCompletedEventArgs receives Results, so the int status survives onto
                // the asynchronous path.
                this.renameFolderCompleted(this, new RenameFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFiles(string direct) {
            // Asks the service for the files under direct and receives them as one base64 element
            // in the response.
            object[] results = this.Invoke("GetFiles", new object[] {
                        direct});
            // The decoded bytes are returned as a single array; how several files are packed into
            // it is defined by the service.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFilesAsync(string direct) {
            // Forwards with a null userState.
            this.GetFilesAsync(direct, null);
        }
        
        /// <remarks/>
        public void GetFilesAsync(string direct, object userState) {
            // One-time creation of the GetFiles callback.
            if ((this.GetFilesOperationCompleted == null)) {
                this.GetFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilesOperationCompleted);
            }
            // The byte payload is delivered later through getFilesCompleted.
            this.InvokeAsync("GetFiles", new object[] {
                        direct}, this.GetFilesOperationCompleted, userState);
        }
        
        private void OnGetFilesOperationCompleted(object arg) {
            // The byte payload is lost if getFilesCompleted is null.
            if ((this.getFilesCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetFilesCompletedEventArgs receives Results, whose first element is the byte
                // array.
                this.getFilesCompleted(this, new GetFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ComputeData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ComputeData(string arg_type) {
            // Invoke blocks until the server replies, so ComputeData returns only after the remote
            // computation finishes; there is no result to read, and failures are thrown as
            // exceptions.
            this.Invoke("ComputeData", new object[] {
                        arg_type});
        }
        
        /// <remarks/>
        public void ComputeDataAsync(string arg_type) {
            // Forwards with a null userState.
            this.ComputeDataAsync(arg_type, null);
        }
        
        /// <remarks/>
        public void ComputeDataAsync(string arg_type, object userState) {
            // One-time creation of the ComputeData callback.
            if ((this.ComputeDataOperationCompleted == null)) {
                this.ComputeDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnComputeDataOperationCompleted);
            }
            // Lets a caller start the computation without blocking; completion is reported through
            // computeDataCompleted.
            this.InvokeAsync("ComputeData", new object[] {
                        arg_type}, this.ComputeDataOperationCompleted, userState);
        }
        
        private void OnComputeDataOperationCompleted(object arg) {
            // A failure of the computation goes unseen when computeDataCompleted is null.
            if ((this.computeDataCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ComputeData returns nothing, so AsyncCompletedEventArgs carries only the error,
                // the cancellation flag and userState.
                this.computeDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StatFee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] StatFee(string arg_csno, string arg_orderno, string arg_billdate_bg, string arg_billdate_ed, string arg_bgdate, string arg_eddate, string arg_Feetype, string arg_stype) {
            // The eight strings are sent in exactly this order and under these parameter names, so
            // reordering or renaming the C# parameters changes what the service receives even
            // though the code still compiles.
            object[] results = this.Invoke("StatFee", new object[] {
                        arg_csno,
                        arg_orderno,
                        arg_billdate_bg,
                        arg_billdate_ed,
                        arg_bgdate,
                        arg_eddate,
                        arg_Feetype,
                        arg_stype});
            // The statistics arrive base64-encoded and are decoded into a byte array; the layout
            // of those bytes is set by the service.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void StatFeeAsync(string arg_csno, string arg_orderno, string arg_billdate_bg, string arg_billdate_ed, string arg_bgdate, string arg_eddate, string arg_Feetype, string arg_stype) {
            // Forwards all eight filters unchanged with a null userState.
            this.StatFeeAsync(arg_csno, arg_orderno, arg_billdate_bg, arg_billdate_ed, arg_bgdate, arg_eddate, arg_Feetype, arg_stype, null);
        }
        
        /// <remarks/>
        public void StatFeeAsync(string arg_csno, string arg_orderno, string arg_billdate_bg, string arg_billdate_ed, string arg_bgdate, string arg_eddate, string arg_Feetype, string arg_stype, object userState) {
            // One-time creation of the StatFee callback.
            if ((this.StatFeeOperationCompleted == null)) {
                this.StatFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatFeeOperationCompleted);
            }
            // The argument list must match StatFee position for position, since InvokeAsync reuses
            // that method's metadata.
            this.InvokeAsync("StatFee", new object[] {
                        arg_csno,
                        arg_orderno,
                        arg_billdate_bg,
                        arg_billdate_ed,
                        arg_bgdate,
                        arg_eddate,
                        arg_Feetype,
                        arg_stype}, this.StatFeeOperationCompleted, userState);
        }
        
        private void OnStatFeeOperationCompleted(object arg) {
            // The statistics bytes are dropped if statFeeCompleted is null.
            if ((this.statFeeCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // StatFeeCompletedEventArgs receives Results, whose first element is the
                // statistics byte array.
                this.statFeeCompleted(this, new StatFeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StatTabFee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] StatTabFee(long arg_bill_mID, string arg_stype) {
            // arg_bill_mID is a long, boxed into the array and serialized by the XML serializer as
            // a long element ahead of arg_stype.
            object[] results = this.Invoke("StatTabFee", new object[] {
                        arg_bill_mID,
                        arg_stype});
            // The result is the decoded base64 payload from index 0.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void StatTabFeeAsync(long arg_bill_mID, string arg_stype) {
            // Forwards with a null userState.
            this.StatTabFeeAsync(arg_bill_mID, arg_stype, null);
        }
        
        /// <remarks/>
        public void StatTabFeeAsync(long arg_bill_mID, string arg_stype, object userState) {
            // One-time creation of the StatTabFee callback.
            if ((this.StatTabFeeOperationCompleted == null)) {
                this.StatTabFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatTabFeeOperationCompleted);
            }
            // The long id and arg_stype are sent in that order, matching StatTabFee.
            this.InvokeAsync("StatTabFee", new object[] {
                        arg_bill_mID,
                        arg_stype}, this.StatTabFeeOperationCompleted, userState);
        }
        
        private void OnStatTabFeeOperationCompleted(object arg) {
            // Without a handler in statTabFeeCompleted, the result is discarded.
            if ((this.statTabFeeCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // StatTabFeeCompletedEventArgs receives Results, whose first element is the byte
                // array.
                this.statTabFeeCompleted(this, new StatTabFeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StatFeeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] StatFeeDetail(string arg_where, string arg_stype) {
            // arg_where is sent exactly as given; the proxy does not inspect its content before it
            // reaches the service.
            object[] results = this.Invoke("StatFeeDetail", new object[] {
                        arg_where,
                        arg_stype});
            // Returns the decoded detail bytes from index 0.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void StatFeeDetailAsync(string arg_where, string arg_stype) {
            // Forwards with a null userState.
            this.StatFeeDetailAsync(arg_where, arg_stype, null);
        }
        
        /// <remarks/>
        public void StatFeeDetailAsync(string arg_where, string arg_stype, object userState) {
            // One-time creation of the StatFeeDetail callback, the last operation handled here.
            if ((this.StatFeeDetailOperationCompleted == null)) {
                this.StatFeeDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatFeeDetailOperationCompleted);
            }
            // arg_where comes before arg_stype, as in the blocking StatFeeDetail.
            this.InvokeAsync("StatFeeDetail", new object[] {
                        arg_where,
                        arg_stype}, this.StatFeeDetailOperationCompleted, userState);
        }
        
        private void OnStatFeeDetailOperationCompleted(object arg) {
            // The detail bytes are lost if statFeeDetailCompleted is null.
            if ((this.statFeeDetailCompleted != null)) {
                // Recovers the posted completion details.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // StatFeeDetailCompletedEventArgs receives Results together with the error,
                // cancellation flag and userState, as in the other typed handlers.
                this.statFeeDetailCompleted(this, new StatFeeDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
