/*
 * Holds a color as a packed ARGB integer plus a name string and converts it to and from
 * System.Drawing.Color. GetColor rebuilds the color from the integer alone, so the stored name
 * does not come back in the returned Color.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace RalraVia.ReconstructedTapeV5
{
    [Serializable]
    public class ColorValue : ICloneable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int argb;

        public int Argb
        {
            get
            {
                return this.argb;
            }
            set
            {
                this.argb = value;
            }
        }


        public string colorName;

        public ColorValue()
        {
        }

        /// <summary>
        /// For example, Color.Red packs to -65536, because opaque alpha sets the top bit of the
        /// integer.
        /// </summary>
        public ColorValue(System.Drawing.Color color)
        {
            this.Argb = color.ToArgb();
            this.colorName = color.Name;
        }

        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.FromArgb(this.Argb);
        }

        /// <summary>
        /// Only the integer changes here, so colorName keeps whatever it held before.
        /// </summary>
        public void SetColor(System.Drawing.Color color)
        {
            this.Argb = color.ToArgb();
        }

        public ColorValue Clone()
        {
            return (ColorValue)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
