/*
 * Records a font as a family name, a size and a style, so it is held as plain serializable data
 * and can be turned back into a System.Drawing.Font. StoreFont or the three-argument constructor
 * fills the values, and GetFont builds a fresh Font from them on each call.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace RalraVia.ReconstructedTapeV5
{
    [Serializable]
    public class FontSpec : ICloneable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string familyName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float size;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Drawing.FontStyle style;

        public string fontFamily
        {
            get
            {
                return this.familyName;
            }
            set
            {
                this.familyName = value;
            }
        }

        public float fontSize
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        public System.Drawing.FontStyle fontStyle
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
            }
        }

        /// <summary>
        /// The family stays null and the size zero, so GetFont throws until a font is stored,
        /// because Font rejects a size of zero.
        /// </summary>
        public FontSpec()
        {
        }

        public FontSpec(string family, float emSize, System.Drawing.FontStyle fontStyleValue)
        {
            this.fontFamily = family;
            this.fontSize = emSize;
            this.fontStyle = fontStyleValue;
        }

        /// <summary>
        /// The size is read in the source font's own Unit, while GetFont builds in points, so only
        /// point-sized fonts come back at the same size.
        /// </summary>
        public void StoreFont(System.Drawing.Font font)
        {
            this.fontFamily = font.FontFamily.Name;
            this.fontSize = font.Size;
            this.fontStyle = font.Style;
        }

        /// <summary>
        /// Each call returns a new Font that the caller owns and must dispose.
        /// </summary>
        public System.Drawing.Font GetFont()
        {
            return new System.Drawing.Font(this.fontFamily, this.fontSize, this.fontStyle);
        }

        public FontSpec Clone()
        {
            return (FontSpec)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
