using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The equalizer column of the price ladder: a bar for the cell's value (a percentage) and,
    /// from the row's AnimationCell, the volume profile bar and text.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        public DataGridViewProgressColumn() : base(new DataGridViewProgressCell())
        {
        }

        public Color ProgressBarColor { get; set; }
    }

    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// The bar is only drawn, never edited.
        /// </summary>
        public override Type EditType
        {
            get { return null; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            Rectangle area = new Rectangle(cellBounds.X + 1, cellBounds.Y + 2, cellBounds.Width - 3, cellBounds.Height - 5);
            if (area.Width <= 0 || area.Height <= 0) return;

            MainForm.PriceData row = rowIndex >= 0 ? DataGridView.Rows[rowIndex].DataBoundItem as MainForm.PriceData : null;
            MainForm.AnimationCell cell = row != null ? row.Equalizer : null;

            if (cell != null && (cell.Mode & MainForm.EqualizerMode.VolumeProfileBarGraph) != 0 && cell.VPMultiplier > 0)
            {
                int width = (int)(area.Width * Math.Min(cell.VPMultiplier, 1f));
                using (Brush brush = new SolidBrush(cell.VPBarColor))
                    graphics.FillRectangle(brush, area.X, area.Y, width, area.Height);
            }

            double percent;
            if (value != null && double.TryParse(value.ToString(), out percent) && percent > 0)
            {
                int width = (int)(area.Width * Math.Min(percent, 100d) / 100d);
                Color color = cell != null && !cell.AnimationBarColor.IsEmpty
                    ? cell.AnimationBarColor
                    : ((DataGridViewProgressColumn)OwningColumn).ProgressBarColor;
                using (Brush brush = new SolidBrush(color))
                    graphics.FillRectangle(brush, area.X, area.Y, width, area.Height);
            }

            if (cell != null && (cell.Mode & MainForm.EqualizerMode.VolumeProfileTextOverlay) != 0 && cell.VolumeProfile > 0)
            {
                TextRenderer.DrawText(graphics, cell.VolumeProfile.ToString(), cellStyle.Font, cellBounds, cell.VPTextColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
