using System.Collections.Generic;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Shows the licence details behind the pro options: key, holder, expiry, trial and pro state.
    /// </summary>
    public class ProTrialInfo : Form
    {
        protected readonly ListView details;

        public ProTrialInfo(Dictionary<string, string> licenseInfo)
        {
            details = new ListView { Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true };
            details.Columns.Add(string.Empty, 140);
            details.Columns.Add(string.Empty, 200);
            if (licenseInfo != null)
            {
                foreach (KeyValuePair<string, string> entry in licenseInfo)
                    details.Items.Add(new ListViewItem(new[] { entry.Key, entry.Value }));
            }
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(details);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "Pro version";
            ClientSize = new System.Drawing.Size(360, 180);
        }
    }
}
