/*
 * Holds a color as a packed 32-bit ARGB integer and a name, so it can be serialized, and rebuilds
 * a System.Drawing.Color from the integer on demand; Clone copies it memberwise.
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
	public class ArgbColor : ICloneable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int argb;

		public string colorName;

		public int Argb
		{
			get
			{
				return argb;
			}
			set
			{
				argb = value;
			}
		}

		public ArgbColor()
		{
		}

		public ArgbColor(Color color)
		{
			Argb = color.ToArgb();
			// Only this constructor records the name; SetColor changes the packed value alone.
			colorName = color.Name;
		}

		public Color GetColor()
		{
			return Color.FromArgb(Argb);
		}

		public void SetColor(Color color)
		{
			Argb = color.ToArgb();
		}

		public ArgbColor Clone()
		{
			return (ArgbColor)MemberwiseClone();
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
