using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Edits the display options in a property grid; the changes go straight into the given
    /// UserOptions.
    /// </summary>
    public class OptionsForm : Form
    {
        private readonly PropertyGrid optionsGrid;
        private readonly Button closeButton;

        public OptionsForm(UserOptions options)
        {
            optionsGrid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = options };
            closeButton = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(optionsGrid);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            Text = "Options";
            ClientSize = new System.Drawing.Size(360, 480);
            ShowIcon = false;
        }
    }
}
