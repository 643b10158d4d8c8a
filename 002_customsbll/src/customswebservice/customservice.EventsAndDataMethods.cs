/*
 * Client-side SOAP proxy members that forward each call to a remote web service and return its
 * reply. Each operation comes in three parts. A blocking method calls Invoke with the arguments in
 * declaration order and casts the first result. Async overloads start InvokeAsync with a
 * SendOrPostCallback that is created once and then reused. A private On...OperationCompleted
 * handler turns the InvokeCompletedEventArgs into a typed args object and raises the matching
 * completion event. The public events only add to or remove from private delegate fields, and
 * those handlers do nothing when the field is null, so a result that arrives with no subscriber is
 * dropped.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace customs_bll.customswebservice
{
    public partial class customservice : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Explicit accessors keep subscribers in the renameFolderCompleted field rather than a
        /// compiler-made backing field, so += and -= combine delegates on that field directly;
        /// every event below follows the same pattern with its own field.
        /// </summary>
        public event RenameFolderCompletedEventHandler RenameFolderCompleted
        {
            add { renameFolderCompleted += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets it back to null, which is the value the completion handlers test for
            // before raising anything.
            remove { renameFolderCompleted -= value; }
        }

        public event GetFilesCompletedEventHandler GetFilesCompleted
        {
            add { getFilesCompleted += value; }
            remove { getFilesCompleted -= value; }
        }

        public event ComputeDataCompletedEventHandler ComputeDataCompleted
        {
            add { computeDataCompleted += value; }
            remove { computeDataCompleted -= value; }
        }

        public event StatFeeCompletedEventHandler StatFeeCompleted
        {
            add { statFeeCompleted += value; }
            remove { statFeeCompleted -= value; }
        }

        public event StatTabFeeCompletedEventHandler StatTabFeeCompleted
        {
            add { statTabFeeCompleted += value; }
            remove { statTabFeeCompleted -= value; }
        }

        public event StatFeeDetailCompletedEventHandler StatFeeDetailCompleted
        {
            add { statFeeDetailCompleted += value; }
            remove { statFeeDetailCompleted -= value; }
        }

        public event FeeAmtCompletedEventHandler FeeAmtCompleted
        {
            add { feeAmtCompleted += value; }
            remove { feeAmtCompleted -= value; }
        }

        public event FeeAmtDetailCompletedEventHandler FeeAmtDetailCompleted
        {
            add { feeAmtDetailCompleted += value; }
            remove { feeAmtDetailCompleted -= value; }
        }

        public event CustomsXMLCompletedEventHandler CustomsXMLCompleted
        {
            add { customsXMLCompleted += value; }
            remove { customsXMLCompleted -= value; }
        }

        public event SingleXMLCompletedEventHandler SingleXMLCompleted
        {
            add { singleXMLCompleted += value; }
            remove { singleXMLCompleted -= value; }
        }

        /// <summary>
        /// The attribute fixes the SOAP action and sends parameters as literal XML wrapped in one
        /// element named after the method, so the object array passed to Invoke must list the
        /// arguments in the same order as the method signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Login(string userno, string pwd)
        {
            // Invoke blocks until the reply arrives and throws on a SOAP fault; element 0 of the
            // returned array holds the deserialized return value.
            object[] results = this.Invoke("Login", new object[] {
                        userno,
                        pwd});
            return ((System.Data.DataSet)(results[0]));
        }

        public void LoginAsync(string userno, string pwd)
        {
            // Passing null as user state leaves the completion args with no token, so overlapping
            // Login calls cannot be told apart by their UserState.
            this.LoginAsync(userno, pwd, null);
        }

        public void LoginAsync(string userno, string pwd, object userState)
        {
            // The callback delegate is made on first use and stored, so later calls reuse one
            // instance instead of allocating a new delegate each time.
            if ((this.LoginOperationCompleted == null))
            {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            // InvokeAsync returns at once; the reply or any error reaches
            // OnLoginOperationCompleted rather than this caller, so failures arrive through the
            // Error property instead of being thrown here.
            this.InvokeAsync("Login", new object[] {
                        userno,
                        pwd}, this.LoginOperationCompleted, userState);
        }

        private void OnLoginOperationCompleted(object arg)
        {
            // With no subscriber attached, the finished call's result and any error are discarded
            // silently.
            if ((this.loginCompleted != null))
            {
                // The framework hands the completion data over boxed as object, so it is cast back
                // before Results, Error, Cancelled and UserState can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is passed on together with Error and Cancelled, so a
                // handler needs to check Error before it relies on the returned data.
                this.loginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsReg", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsReg()
        {
            // The operation takes no parameters, so an empty array is sent to match the
            // parameterless signature.
            object[] results = this.Invoke("IsReg", new object[0]);
            // A reference cast to string keeps a null element as null instead of throwing.
            return ((string)(results[0]));
        }

        public void IsRegAsync()
        {
            this.IsRegAsync(null);
        }

        public void IsRegAsync(object userState)
        {
            if ((this.IsRegOperationCompleted == null))
            {
                this.IsRegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsRegOperationCompleted);
            }
            // It uses the same lazy callback as the other async methods; the user state supplied
            // by the caller travels unchanged to IsRegCompletedEventArgs.UserState.
            this.InvokeAsync("IsReg", new object[0], this.IsRegOperationCompleted, userState);
        }

        private void OnIsRegOperationCompleted(object arg)
        {
            if ((this.isRegCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isRegCompleted(this, new IsRegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IPaddress", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IPaddress()
        {
            object[] results = this.Invoke("IPaddress", new object[0]);
            // Like IsReg, the reply is read as a string from element 0 with no further checks on
            // its content.
            return ((string)(results[0]));
        }

        public void IPaddressAsync()
        {
            this.IPaddressAsync(null);
        }

        public void IPaddressAsync(object userState)
        {
            if ((this.IPaddressOperationCompleted == null))
            {
                this.IPaddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIPaddressOperationCompleted);
            }
            // No arguments go with the request, so only the callback and userState tell this call
            // apart from others.
            this.InvokeAsync("IPaddress", new object[0], this.IPaddressOperationCompleted, userState);
        }

        private void OnIPaddressOperationCompleted(object arg)
        {
            if ((this.ipaddressCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ipaddressCompleted(this, new IPaddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnDataSet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ReturnDataSet(string tempStrSQL, string tempTableName)
        {
            // The SQL text and table name are forwarded unchanged and in this order; nothing on
            // this side checks or alters them.
            object[] results = this.Invoke("ReturnDataSet", new object[] {
                        tempStrSQL,
                        tempTableName});
            return ((byte[])(results[0]));
        }

        public void ReturnDataSetAsync(string tempStrSQL, string tempTableName)
        {
            this.ReturnDataSetAsync(tempStrSQL, tempTableName, null);
        }

        public void ReturnDataSetAsync(string tempStrSQL, string tempTableName, object userState)
        {
            if ((this.ReturnDataSetOperationCompleted == null))
            {
                this.ReturnDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnDataSetOperationCompleted);
            }
            // The argument array must keep the same two-element order as the synchronous call, or
            // the service receives the values under the wrong parameter names.
            this.InvokeAsync("ReturnDataSet", new object[] {
                        tempStrSQL,
                        tempTableName}, this.ReturnDataSetOperationCompleted, userState);
        }

        private void OnReturnDataSetOperationCompleted(object arg)
        {
            if ((this.returnDataSetCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The byte array stays inside Results, so the typed args object is where a handler
                // gets it back.
                this.returnDataSetCompleted(this, new ReturnDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnDataTable", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ReturnDataTable(string tempStrSQL)
        {
            // Only the SQL text is sent; unlike ReturnDataSet, no table name is passed.
            object[] results = this.Invoke("ReturnDataTable", new object[] {
                        tempStrSQL});
            return ((byte[])(results[0]));
        }

        public void ReturnDataTableAsync(string tempStrSQL)
        {
            this.ReturnDataTableAsync(tempStrSQL, null);
        }

        public void ReturnDataTableAsync(string tempStrSQL, object userState)
        {
            if ((this.ReturnDataTableOperationCompleted == null))
            {
                this.ReturnDataTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnDataTableOperationCompleted);
            }
            // Each call builds a fresh argument array while sharing one stored callback across all
            // ReturnDataTable requests.
            this.InvokeAsync("ReturnDataTable", new object[] {
                        tempStrSQL}, this.ReturnDataTableOperationCompleted, userState);
        }

        private void OnReturnDataTableOperationCompleted(object arg)
        {
            if ((this.returnDataTableCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.returnDataTableCompleted(this, new ReturnDataTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExecuteSql", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ExecuteSql(string tempStrSQL)
        {
            // Unboxing to int, unlike the reference casts above, cannot yield null: the element
            // must hold a boxed int.
            object[] results = this.Invoke("ExecuteSql", new object[] {
                        tempStrSQL});
            return ((int)(results[0]));
        }

        public void ExecuteSqlAsync(string tempStrSQL)
        {
            this.ExecuteSqlAsync(tempStrSQL, null);
        }

        public void ExecuteSqlAsync(string tempStrSQL, object userState)
        {
            if ((this.ExecuteSqlOperationCompleted == null))
            {
                this.ExecuteSqlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteSqlOperationCompleted);
            }
            // The int the service returns is only available in the completion args, since this
            // method itself returns nothing.
            this.InvokeAsync("ExecuteSql", new object[] {
                        tempStrSQL}, this.ExecuteSqlOperationCompleted, userState);
        }

        private void OnExecuteSqlOperationCompleted(object arg)
        {
            if ((this.executeSqlCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers that run after an error still receive the args object, with Error set.
                this.executeSqlCompleted(this, new ExecuteSqlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableId", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetTableId(string arg_tablename)
        {
            object[] results = this.Invoke("GetTableId", new object[] {
                        arg_tablename});
            // Unboxing must match the type exactly, so the value has to be a boxed long; the
            // declared long return type is what the serializer reads the element as.
            return ((long)(results[0]));
        }

        public void GetTableIdAsync(string arg_tablename)
        {
            this.GetTableIdAsync(arg_tablename, null);
        }

        public void GetTableIdAsync(string arg_tablename, object userState)
        {
            if ((this.GetTableIdOperationCompleted == null))
            {
                this.GetTableIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTableIdOperationCompleted);
            }
            // The table name is forwarded as the only parameter, in the same position as in the
            // blocking call.
            this.InvokeAsync("GetTableId", new object[] {
                        arg_tablename}, this.GetTableIdOperationCompleted, userState);
        }

        private void OnGetTableIdOperationCompleted(object arg)
        {
            if ((this.getTableIdCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTableIdCompleted(this, new GetTableIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillNo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBillNo(string arg_type)
        {
            // The single arg_type string is sent as is and the reply is read as a string, which
            // may be null.
            object[] results = this.Invoke("GetBillNo", new object[] {
                        arg_type});
            return ((string)(results[0]));
        }

        public void GetBillNoAsync(string arg_type)
        {
            this.GetBillNoAsync(arg_type, null);
        }

        public void GetBillNoAsync(string arg_type, object userState)
        {
            if ((this.GetBillNoOperationCompleted == null))
            {
                this.GetBillNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBillNoOperationCompleted);
            }
            // It reuses the stored GetBillNoOperationCompleted callback, so every pending
            // GetBillNo call completes through the same handler and is told apart only by
            // userState.
            this.InvokeAsync("GetBillNo", new object[] {
                        arg_type}, this.GetBillNoOperationCompleted, userState);
        }

        private void OnGetBillNoOperationCompleted(object arg)
        {
            if ((this.getBillNoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised on whatever context the framework posts the callback to,
                // with the raw Results array wrapped in GetBillNoCompletedEventArgs.
                this.getBillNoCompleted(this, new GetBillNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExcStr", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExcStr(string arg_sql)
        {
            // ExcStr sends its one string under the arg_sql parameter and expects a string reply
            // in element 0.
            object[] results = this.Invoke("ExcStr", new object[] {
                        arg_sql});
            return ((string)(results[0]));
        }

        public void ExcStrAsync(string arg_sql)
        {
            // This delegates to the two-argument overload with a null user state, as the other
            // parameter-only Async methods do.
            this.ExcStrAsync(arg_sql, null);
        }
    }
}
