// Stand-in for the NinjaTrader 7 platform: the chart panel an indicator is placed on.
using System.Windows.Forms;

namespace NinjaTrader.Gui.Chart
{
    /// <summary>
    /// The chart the indicator runs on. Indicators only ask it whether it can take focus and hide or
    /// show it, so it is a plain control the host docks into its chart window.
    /// </summary>
    public class ChartControl : UserControl
    {
    }
}
