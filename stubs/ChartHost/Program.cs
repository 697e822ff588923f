// Stand-in for the NinjaTrader 7 platform: starts one indicator on a chart.
//   ChartHost.exe <IndicatorName> <market-data file> [speed] [workspace file]
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ChartHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ChartHost.exe <IndicatorName> <market-data file> [speed] [workspace file]");
                return 2;
            }
            double speed = args.Length > 2 ? double.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture) : 1.0;
            string workspace = args.Length > 3 ? args[3] : DefaultWorkspace();
            Application.EnableVisualStyles();
            // As on the platform, an error in an indicator is logged, not fatal.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => Console.Error.WriteLine("Indicator error: " + e.Exception);
            ChartWindow window;
            try
            {
                window = new ChartWindow(args[0], MarketDataFile.Read(args[1]), workspace, speed);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            Application.Run(window);
            return 0;
        }

        public static string DefaultWorkspace()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ChartHost", "Workspace.xml");
        }
    }
}
