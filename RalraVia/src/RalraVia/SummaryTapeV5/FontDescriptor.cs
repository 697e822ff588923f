/*
 * Keeps a font as a family name, em size and style so it can be serialized, taking these from a
 * live Font and building a new Font from them; Clone copies all three.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalraVia.SummaryTapeV5
{
	[Serializable]
	public class FontDescriptor : ICloneable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string familyName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private float size;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FontStyle style;

		public string fontFamily
		{
			get
			{
				return familyName;
			}
			set
			{
				familyName = value;
			}
		}

		public float fontSize
		{
			get
			{
				return size;
			}
			set
			{
				size = value;
			}
		}

		public FontStyle fontStyle
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
			}
		}

		public FontDescriptor()
		{
		}

		public FontDescriptor(string family, float emSize, FontStyle styleValue)
		{
			fontFamily = family;
			fontSize = emSize;
			fontStyle = styleValue;
		}

		public void StoreFont(Font font)
		{
			fontFamily = font.FontFamily.Name;
			fontSize = font.Size;
			fontStyle = font.Style;
		}

		public Font GetFont()
		{
			// Builds a fresh Font on each call; the caller owns it and should dispose it, since
			// Font holds a GDI+ handle.
			return new Font(fontFamily, fontSize, fontStyle);
		}

		public FontDescriptor Clone()
		{
			// A shallow copy is enough because the fields are a string, a float and an enum, none
			// of them shared mutably.
			return (FontDescriptor)MemberwiseClone();
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
