/*
 * Abstract base for a drawable cell that stores its bounds as a RectangleF and leaves painting to
 * subclasses through Draw.
 */
using System.Drawing;

namespace RalraVia.Charts
{
    public abstract class JTDrawAbleCell
    {
        protected RectangleF drawArea;

        public JTDrawAbleCell(float x, float y, float width, float height)
        {
            drawArea.X = x;
            drawArea.Y = y;
            drawArea.Width = width;
            drawArea.Height = height;
        }
        public abstract void Draw(Graphics graphics);
        /// <summary>
        /// RectangleF is a struct, so this returns a copy, and the bounds can only be changed
        /// through the protected drawArea field.
        /// </summary>
        public virtual RectangleF DrawArea
        {
            get
            {
                return this.drawArea;
            }
        }
    }
}
