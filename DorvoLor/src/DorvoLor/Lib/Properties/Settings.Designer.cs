namespace DorvoLor.Lib.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10/PSDemoService/PsDemoLicService.asmx")]
        public string DorvoLor_Lib_PsDemoLicService_PsDemoLicService {
            get {
                return ((string)(this["DorvoLor_Lib_PsDemoLicService_PsDemoLicService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        // Application-scoped so that App.config sets it under Mono too, which drops userSettings values of the exe config.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" http://203.0.113.10/InstallKeyBusinessService/Validator.asmx\r\n      ")]
        public string LicenseUrl {
            get {
                return ((string)(this["LicenseUrl"]));
            }
            set {
                this["LicenseUrl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VEvgyb1O5yT7ChNaH1EZD2r5yOcKY3W2brGRmBhrS0ZQJuNb9E4S6mOrYR5EsHNJkXZQ9MtaUHQh6mA26ew" +
            "biQ==UVP52+LDEbgZa9ctiS99N7R+ilj8xcFZKenrCaH93qtQJuNb9E4S6mOrYR5EsHNJkXZQ9MtaUHQh6mA26ew" +
            "biQ==")]
        public string ValidationCode {
            get {
                return ((string)(this["ValidationCode"]));
            }
            set {
                this["ValidationCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7RnIDkszIVfNoePKWPM9ll3ZCHm7CuIDG/XPdJOEEdkYUDXpGXrnPjsmkRP6gRa9Cxj/EuqFK83kfc" +
            "wUix9aUw==")]
        public string FactorCode {
            get {
                return ((string)(this["FactorCode"]));
            }
            set {
                this["FactorCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PASSWORD_PLACEHOLDER")]
        public string Password {
            get {
                return ((string)(this["Password"]));
            }
            set {
                this["Password"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PS")]
        public string KeysetName {
            get {
                return ((string)(this["KeysetName"]));
            }
            set {
                this["KeysetName"] = value;
            }
        }
    }
}
