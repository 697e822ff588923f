namespace DorvoLor.Lib.PSDemoService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks>
    /// SOAP client of the trial-license service. The tree names neither its namespace nor its
    /// actions, so the ASP.NET defaults apply.
    /// </remarks>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PsDemoLicServiceSoap")]
    public partial class PsDemoLicService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PsDemoLicService() {
            this.Url = global::DorvoLor.Lib.Properties.Settings.Default.DorvoLor_Lib_PsDemoLicService_PsDemoLicService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute()]
        public string RequestNewTrialLicense(string machineID, string expDate, string demoKey) {
            object[] results = this.Invoke("RequestNewTrialLicense", new object[] {
                        machineID,
                        expDate,
                        demoKey});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RequestNewTrialLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal RequestNewTrialLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
