using DorvoLor.Lib.Properties;

namespace DorvoLor.Tests
{
    /// <summary>
    /// Mono's test runner does not read DorvoLor.exe.config, so a test class that runs the licence
    /// check points both services at this machine here, as the config does for a run.
    /// </summary>
    internal static class LicenceServices
    {
        public static void UseThisMachine()
        {
            Settings.Default["LicenseUrl"] = "http://127.0.0.1/InstallKeyBusinessService/Validator.asmx";
            Settings.Default["DorvoLor_Lib_PsDemoLicService_PsDemoLicService"] = "http://127.0.0.1/PSDemoService/PsDemoLicService.asmx";
        }
    }
}
