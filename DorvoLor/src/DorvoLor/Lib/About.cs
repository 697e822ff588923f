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
            var assembly = typeof(About).Assembly.GetName();
            details.Items.Insert(0, new ListViewItem(new[] { assembly.Name, assembly.Version.ToString() }));
            Text = "About " + assembly.Name;
            ClientSize = new System.Drawing.Size(360, 200);
        }
    }
}
