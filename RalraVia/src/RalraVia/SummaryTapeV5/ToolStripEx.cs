namespace RalraVia.SummaryTapeV5 {
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Flags set in the constructor and kept private; nothing shown here reads them, so each
    /// instance starts with click-through on and highlighting left on.
    /// </summary>
    public class ToolStripEx : ToolStrip {
        private bool clickThrough;
        private bool suppressHighlighting;

        public ToolStripEx() {
            this.clickThrough = true;
            this.suppressHighlighting = false;
        }
    }
}
