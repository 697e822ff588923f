using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public partial class JTGrid
    {
        private ToolStripButton chartToolStripButton;

        /// <summary>
        /// The open depth-history chart, null while none is open.
        /// </summary>
        public JTDepthHistoryChart DepthHsitoryChart { get; set; }

        /// <summary>
        /// Opens the depth-history chart, centred on the last traded price (else on the middle of
        /// the ladder's view). ChartIsOpen follows the chart; closing the ladder leaves it set, so
        /// the chart opens again with the ladder.
        /// </summary>
        public void OpenDepthHistoryChart()
        {
            if (DepthHsitoryChart == null)
            {
                double center = lastPrice != 0 ? lastPrice : PriceOfRow(WorldYtoRow(scrollY + ViewHeight / 2));
                DepthHsitoryChart = new JTDepthHistoryChart(this, depthAndSales, dataInterface, CleanUpPrice(center), tick);
                DepthHsitoryChart.FormClosed += delegate
                {
                    DepthHsitoryChart = null;
                    if (!closing)
                        data.ChartIsOpen = false;
                };
                DepthHsitoryChart.Show();
            }
            else
                DepthHsitoryChart.Activate();
            data.ChartIsOpen = true;
            jtPersistence.CurrentAppearance = data;
        }
    }
}
