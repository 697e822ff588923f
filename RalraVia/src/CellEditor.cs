/*
 * A borderless white-on-black text box edits one grid cell in place. The constructor copies the
 * cell's font, text and position from the grid and cell, and pressing Return or Escape writes the
 * text back to the cell and calls the grid's EndAlertEditing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using RalraVia.QualaVia;
internal class CellEditor : System.Windows.Forms.TextBox
{
	private RalraVia.QualaVia.JTGrid grid;

	private RalraVia.QualaVia.JTCell cell;

	/// <summary>
	/// The cell already holds the edited text by the time EndAlertEditing runs.
	/// </summary>
	private void CommitEdit()
	{
		cell.Contents = this.Text;
		grid.EndAlertEditing();
	}

	/// <summary>
	/// For example, a cell at Y 40 with ClientYOffset 15 gives an editor at Y 55.
	/// </summary>
	private Rectangle GetEditorBounds(Rectangle cellBounds)
	{
		// Y is shifted down by grid.ClientYOffset, so a negative value moves the editor up; X, width and
		// height match the cell exactly.
		return new Rectangle{Y = (cellBounds.Y - -1 * grid.ClientYOffset), X = cellBounds.X, Width = cellBounds.Width, Height = cellBounds.Height};
	}

	public CellEditor(RalraVia.QualaVia.JTGrid ownerGrid, RalraVia.QualaVia.JTCell editedCell)
	{
		grid = null;
		cell = null;
		grid = ownerGrid;
		cell = editedCell;
		this.Font = grid.DisplayFont;
		this.BackColor = System.Drawing.Color.Black;
		this.ForeColor = System.Drawing.Color.White;
		this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.Text = cell.Contents;
		this.HideSelection = true;
		this.Bounds = GetEditorBounds(cell.Coordinates);
		this.Visible = true;
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(CellEditor_KeyDown);
	}

	private void CellEditor_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Both keys commit, so Escape keeps the typed text rather than restoring the original.
		// Other keys are left to normal text box handling.
		if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Escape) CommitEdit();
	}
}
