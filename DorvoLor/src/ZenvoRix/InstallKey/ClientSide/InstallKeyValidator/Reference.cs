namespace ZenvoRix.InstallKey.ClientSide.InstallKeyValidator {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValidatorSoap", Namespace="http://www.validator.example/InstallKey")]
    public partial class Validator : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ValidateSuretyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUtcDateTimeOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
 

        private ValidateSuretyCompletedEventHandler ValidateSuretyCompletedEvent;

        private GetUtcDateTimeCompletedEventHandler GetUtcDateTimeCompletedEvent;

        /// <remarks/>
        public Validator() {
            this.Url = global::ZenvoRix.InstallKey.ClientSide.Properties.Settings.Default.ZenvoRix_InstallKey_ClientSide_InstallKeyValidator_Validator;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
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
        public event ValidateSuretyCompletedEventHandler ValidateSuretyCompleted {
            add {
                ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent = this.ValidateSuretyCompletedEvent;
                ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent2;
                do {
                    _ValidateSuretyCompletedEvent2 = _ValidateSuretyCompletedEvent;
                    ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent3 = ((ValidateSuretyCompletedEventHandler)(System.Delegate.Combine(_ValidateSuretyCompletedEvent2, value)));
                    _ValidateSuretyCompletedEvent = System.Threading.Interlocked.CompareExchange(ref this.ValidateSuretyCompletedEvent, _ValidateSuretyCompletedEvent3, _ValidateSuretyCompletedEvent2);
                }
                while ((_ValidateSuretyCompletedEvent != _ValidateSuretyCompletedEvent2));
            }
            remove {
                ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent = this.ValidateSuretyCompletedEvent;
                ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent2;
                do {
                    _ValidateSuretyCompletedEvent2 = _ValidateSuretyCompletedEvent;
                    ValidateSuretyCompletedEventHandler _ValidateSuretyCompletedEvent3 = ((ValidateSuretyCompletedEventHandler)(System.Delegate.Remove(_ValidateSuretyCompletedEvent2, value)));
                    _ValidateSuretyCompletedEvent = System.Threading.Interlocked.CompareExchange(ref this.ValidateSuretyCompletedEvent, _ValidateSuretyCompletedEvent3, _ValidateSuretyCompletedEvent2);
                }
                while ((_ValidateSuretyCompletedEvent != _ValidateSuretyCompletedEvent2));
            }
        }
        
        /// <remarks/>
        public event GetUtcDateTimeCompletedEventHandler GetUtcDateTimeCompleted {
            add {
                GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent = this.GetUtcDateTimeCompletedEvent;
                GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent2;
                do {
                    _GetUtcDateTimeCompletedEvent2 = _GetUtcDateTimeCompletedEvent;
                    GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent3 = ((GetUtcDateTimeCompletedEventHandler)(System.Delegate.Combine(_GetUtcDateTimeCompletedEvent2, value)));
                    _GetUtcDateTimeCompletedEvent = System.Threading.Interlocked.CompareExchange(ref this.GetUtcDateTimeCompletedEvent, _GetUtcDateTimeCompletedEvent3, _GetUtcDateTimeCompletedEvent2);
                }
                while ((_GetUtcDateTimeCompletedEvent != _GetUtcDateTimeCompletedEvent2));
            }
            remove {
                GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent = this.GetUtcDateTimeCompletedEvent;
                GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent2;
                do {
                    _GetUtcDateTimeCompletedEvent2 = _GetUtcDateTimeCompletedEvent;
                    GetUtcDateTimeCompletedEventHandler _GetUtcDateTimeCompletedEvent3 = ((GetUtcDateTimeCompletedEventHandler)(System.Delegate.Remove(_GetUtcDateTimeCompletedEvent2, value)));
                    _GetUtcDateTimeCompletedEvent = System.Threading.Interlocked.CompareExchange(ref this.GetUtcDateTimeCompletedEvent, _GetUtcDateTimeCompletedEvent3, _GetUtcDateTimeCompletedEvent2);
                }
                while ((_GetUtcDateTimeCompletedEvent != _GetUtcDateTimeCompletedEvent2));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.validator.example/InstallKey/ValidateSurety", RequestNamespace="http://www.validator.example/InstallKey", ResponseNamespace="http://www.validator.example/InstallKey", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateSurety(string suretyXml) {
            object[] results = this.Invoke("ValidateSurety", new object[] {
                        suretyXml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateSuretyAsync(string suretyXml) {
            this.ValidateSuretyAsync(suretyXml, null);
        }
        
        /// <remarks/>
        public void ValidateSuretyAsync(string suretyXml, object userState) {
            if ((this.ValidateSuretyOperationCompleted == null)) {
                this.ValidateSuretyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateSuretyOperationCompleted);
            }
            this.InvokeAsync("ValidateSurety", new object[] {
                        suretyXml}, this.ValidateSuretyOperationCompleted, userState);
        }
        
        private void OnValidateSuretyOperationCompleted(object arg) {
            if ((this.ValidateSuretyCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateSuretyCompletedEvent(this, new ValidateSuretyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.validator.example/InstallKey/GetUtcDateTime", RequestNamespace="http://www.validator.example/InstallKey", ResponseNamespace="http://www.validator.example/InstallKey", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUtcDateTime(string keysetName) {
            object[] results = this.Invoke("GetUtcDateTime", new object[] {
                        keysetName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUtcDateTimeAsync(string keysetName) {
            this.GetUtcDateTimeAsync(keysetName, null);
        }
        
        /// <remarks/>
        public void GetUtcDateTimeAsync(string keysetName, object userState) {
            if ((this.GetUtcDateTimeOperationCompleted == null)) {
                this.GetUtcDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUtcDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetUtcDateTime", new object[] {
                        keysetName}, this.GetUtcDateTimeOperationCompleted, userState);
        }
        
        private void OnGetUtcDateTimeOperationCompleted(object arg) {
            if ((this.GetUtcDateTimeCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUtcDateTimeCompletedEvent(this, new GetUtcDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void ValidateSuretyCompletedEventHandler(object sender, ValidateSuretyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidateSuretyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal ValidateSuretyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetUtcDateTimeCompletedEventHandler(object sender, GetUtcDateTimeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUtcDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal GetUtcDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
