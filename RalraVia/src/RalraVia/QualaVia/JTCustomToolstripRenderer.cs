/*
 * Changes two parts of the professional tool strip look. A checked button named
 * disableTradeToolStripButton gets no background from the base renderer, and labels are painted
 * flat in their own BackColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public class JTCustomToolstripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item is ToolStripButton)
            {
                ToolStripButton btn = e.Item as ToolStripButton;
                // Only that one named button, and only while checked, skips the base drawing;
                // unchecked, it renders like every other button.
                if (!btn.Checked || btn.Name != "disableTradeToolStripButton")
                {
                    base.OnRenderButtonBackground(e);
                }
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }

        protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e)
        {
            using (SolidBrush backBrush = new SolidBrush(e.Item.BackColor))
            {
                // The rectangle starts at Point.Empty with the item's size, so it covers the whole
                // label; the base label rendering is never called.
                e.Graphics.FillRectangle(backBrush, new System.Drawing.Rectangle(Point.Empty, e.Item.Size));
            }
        }

        public JTCustomToolstripRenderer() : base()
        {
        }
    }
}
