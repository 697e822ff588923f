using System.Collections.Generic;
using System.Drawing;

namespace RalraVia.Charts
{
    /// <summary>
    /// Keeps the live depth column of a DepthVolumeChartArea: one renderer per chart row, as wide as
    /// the real-time margin. The rows come from the chart's first column, so the live cells line up
    /// with the history cells; the X of each renderer is set when the live column is drawn.
    /// </summary>
    public class CellRowManager
    {
        private DepthVolumeChartArea owner;
        private float realTimeMargin;
        private CellRenderer[] renderers = new CellRenderer[0];

        public CellRowManager(DepthVolumeChartArea owner, float realTimeMargin)
        {
            this.owner = owner;
            this.realTimeMargin = realTimeMargin;
        }

        /// <summary>
        /// Builds the renderers from the chart's first column, one per row and in the same order.
        /// </summary>
        public void BuildRows(List<JTDepthVolumeCell> firstColumnCells)
        {
            CellRenderer[] rows = new CellRenderer[firstColumnCells.Count];
            for (int i = 0; i < firstColumnCells.Count; i++)
            {
                RectangleF area = firstColumnCells[i].DrawArea;
                rows[i] = new CellRenderer(area.X, area.Y, realTimeMargin, area.Height);
                rows[i].RowNumber = firstColumnCells[i].RowNumber;
                rows[i].PlotAreaMaxX = owner.PlotArea.X + owner.PlotArea.Width;
            }
            renderers = rows;
        }

        public CellRenderer[] GetRenderers()
        {
            return renderers;
        }
    }

    /// <summary>
    /// A depth cell of the live column. It is a JTDepthVolumeCell whose X follows the time line.
    /// </summary>
    public class CellRenderer : JTDepthVolumeCell
    {
        public CellRenderer(float xStart, float yStart, float width, float height)
            : base(xStart, yStart, width, height)
        {
        }

        /// <summary>
        /// Moves the cell to start at x, the right edge of the time line.
        /// </summary>
        internal void MoveTo(float x)
        {
            drawArea.X = x;
        }
    }
}
