using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorvoLor.Lib;
using Xunit;

namespace DorvoLor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The main window as Program.Main creates it opens with its toolbar, both tabs and the
        /// price ladder; Initialize then fills the ladder around the first price: 199 rows, one tick
        /// apart, highest first. The window's own message loop is not run after Initialize, so no
        /// dialog of the licence check (which ends in demo mode here) can wait for a click.
        /// </summary>
        [Fact]
        public void MainFormOpensAndFillsItsPriceLadder()
        {
            LicenceServices.UseThisMachine();
            MainForm form = new MainForm();
            try
            {
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Single(AllControls(form).OfType<ToolStrip>(), t => !(t is StatusStrip));
                Assert.Equal(2, AllControls(form).OfType<TabControl>().Single().TabPages.Count);
                DataGridView ladder = AllControls(form).OfType<DataGridView>().Single();
                Assert.Equal(0, ladder.Rows.Count);

                form.Initialize(0.25, 100.0, false, "ES");

                Assert.Equal(199, ladder.Rows.Count);
                double[] prices = ladder.Rows.Cast<DataGridViewRow>().Select(r => ((MainForm.PriceData)r.DataBoundItem).Price).ToArray();
                Assert.Equal(124.75, prices.First());
                Assert.Equal(100.0, prices[99]);
                Assert.Equal(75.25, prices.Last());
                Assert.All(prices.Zip(prices.Skip(1), (a, b) => a - b), step => Assert.Equal(0.25, step, 7));

                // The rows paint, the equalizer column's cells included.
                using (Bitmap image = new Bitmap(ladder.Width, ladder.Height))
                    ladder.DrawToBitmap(image, new Rectangle(Point.Empty, ladder.Size));
            }
            finally
            {
                form.Cleanup();
                form.Dispose();
            }
        }

        private static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }
    }
}
