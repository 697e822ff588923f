/*
 * ToolStrip that does not swallow the click that activates its window: base handling runs first,
 * and an MA_ACTIVATEANDEAT answer to WM_MOUSEACTIVATE is changed to MA_ACTIVATE.
 */
using System;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
    public class ToolStripEx : ToolStrip
{
        private bool m_clickThrough;
        private bool m_suppressHighlighting;

protected override void WndProc(ref Message m)
        {
            // WM_MOUSEMOVE is dropped, which skips hover highlighting, only while suppression is
            // on and the top-level window lacks focus; suppression starts off.
            if ((m.Msg != 512) || !this.m_suppressHighlighting || this.TopLevelControl.ContainsFocus)
            {
                base.WndProc(ref m);
                if (((m.Msg == 33) && this.m_clickThrough) && (m.Result == ((IntPtr) 2)))
                {
                    m.Result = (IntPtr) 1;
                }
            }
        }

public ToolStripEx()
        {
            this.m_clickThrough = true;
            this.m_suppressHighlighting = false;
        }
    }
}
