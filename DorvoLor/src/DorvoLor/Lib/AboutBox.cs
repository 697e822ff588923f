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
            var assembly = typeof(AboutBox).Assembly.GetName();
            Label product = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = assembly.Name + " " + assembly.Version
            };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(product);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "About " + assembly.Name;
            ClientSize = new System.Drawing.Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
