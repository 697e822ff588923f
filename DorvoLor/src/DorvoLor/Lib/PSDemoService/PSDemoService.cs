namespace DorvoLor.Lib.PSDemoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void RequestTrailLicenseCompletedEventHandler(object sender, RequestTrailLicenseCompletedEventArgs e);
}
