using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The licence window's about box: product name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Label product = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = Application.ProductName + " " + Application.ProductVersion
            };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(product);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "About " + Application.ProductName;
            ClientSize = new System.Drawing.Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
