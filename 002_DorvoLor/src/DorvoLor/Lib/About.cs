using System.Collections.Generic;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Shows the product name and version with the licence details.
    /// </summary>
    public class About : Form
    {
        public About(Dictionary<string, string> licenseInfo)
        {
            ListView details = new ListView { Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true };
            details.Columns.Add(string.Empty, 140);
            details.Columns.Add(string.Empty, 200);
            details.Items.Add(new ListViewItem(new[] { Application.ProductName, Application.ProductVersion }));
            if (licenseInfo != null)
            {
                foreach (KeyValuePair<string, string> entry in licenseInfo)
                    details.Items.Add(new ListViewItem(new[] { entry.Key, entry.Value }));
            }
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(details);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "About " + Application.ProductName;
            ClientSize = new System.Drawing.Size(360, 200);
        }
    }
}
