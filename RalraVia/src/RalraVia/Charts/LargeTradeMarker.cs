using System;
using System.Drawing;

namespace RalraVia.Charts
{
    /// <summary>
    /// Marks where a chart column switches from the bid side to the ask side, that is the inside
    /// market of that column. Each marker is chained to the one of the column before, so the
    /// markers draw one line through the chart. The segment is coloured by the side that traded
    /// more in the column: bid blue, ask red, white when even or unknown.
    /// </summary>
    public class LargeTradeMarker
    {
        private readonly RectangleF drawArea;
        private readonly PointF point;
        private readonly PointF previousPoint;
        private readonly bool hasPrevious;
        private readonly Color color;
        private readonly float cellLeft;
        private readonly float cellRight;

        public LargeTradeMarker(JTDrawAbleCell cell, int? totalBid, int? totalAsk, LargeTradeMarker previous, float verticalScaleHeight)
        {
            RectangleF area = cell.DrawArea;
            // The switch cell is the first cell of the new side, so the boundary is its lower edge.
            point = new PointF(area.X + area.Width / 2f, area.Y + area.Height);
            cellLeft = area.X;
            cellRight = area.X + area.Width;

            int bid = totalBid ?? 0;
            int ask = totalAsk ?? 0;
            color = bid > ask ? Color.DeepSkyBlue : (ask > bid ? Color.Red : Color.White);

            // A previous marker to the right (a redrawn column) or far away starts a new line.
            hasPrevious = previous != null && previous.point.X < point.X;
            previousPoint = hasPrevious ? previous.point : point;

            float left = Math.Min(previousPoint.X, area.X);
            float right = Math.Max(previousPoint.X, area.X + area.Width);
            float top = Math.Min(previousPoint.Y, point.Y) - verticalScaleHeight / 4f;
            float bottom = Math.Max(previousPoint.Y, point.Y) + verticalScaleHeight / 4f;
            drawArea = RectangleF.FromLTRB(left, top, right, bottom);
        }

        public RectangleF DrawArea
        {
            get { return drawArea; }
        }

        public void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(color, 1f))
            {
                if (hasPrevious)
                    graphics.DrawLine(pen, previousPoint, point);
                graphics.DrawLine(pen, cellLeft, point.Y, cellRight, point.Y);
            }
        }
    }
}
