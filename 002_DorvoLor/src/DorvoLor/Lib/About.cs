using System.Collections.Generic;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Shows the product name and version with the licence details.
    /// </summary>
    public class About : ProTrialInfo
    {
        public About(Dictionary<string, string> licenseInfo) : base(licenseInfo)
        {
            details.Items.Insert(0, new ListViewItem(new[] { Application.ProductName, Application.ProductVersion }));
            Text = "About " + Application.ProductName;
            ClientSize = new System.Drawing.Size(360, 200);
        }
    }
}
