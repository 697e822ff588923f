using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Asks for one line of text. Returns the text on OK, or an empty string when the dialog is
    /// cancelled or closed.
    /// </summary>
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption, bool showCancel)
        {
            using (Form prompt = new Form())
            {
                prompt.Text = caption;
                prompt.ClientSize = new System.Drawing.Size(320, 100);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;

                Label label = new Label { Left = 10, Top = 10, Width = 300, Text = text };
                TextBox input = new TextBox { Left = 10, Top = 35, Width = 300 };
                Button ok = new Button { Text = "OK", Left = 154, Top = 66, Width = 75, DialogResult = DialogResult.OK };
                prompt.Controls.AddRange(new Control[] { label, input, ok });
                prompt.AcceptButton = ok;
                if (showCancel)
                {
                    Button cancel = new Button { Text = "Cancel", Left = 235, Top = 66, Width = 75, DialogResult = DialogResult.Cancel };
                    prompt.Controls.Add(cancel);
                    prompt.CancelButton = cancel;
                }

                return prompt.ShowDialog() == DialogResult.OK ? input.Text : string.Empty;
            }
        }
    }
}
