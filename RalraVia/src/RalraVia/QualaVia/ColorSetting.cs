/*
 * Serializable colour record that keeps a colour as its ARGB integer plus a name and rebuilds a
 * Color from it on demand.
 */
using System;
using System.Drawing;

namespace RalraVia.QualaVia
{  
  [Serializable]
  public class ColorSetting : ICloneable
  {
    public string colorName;
    private int colorArgb;

    public int ColorArgb
    {
      get
      {
        return this.colorArgb;
      }
      set
      {
        this.colorArgb = value;
      }
    }

    public ColorSetting()
    {
    }

    public ColorSetting(Color color)
    {
      this.ColorArgb = color.ToArgb();
      this.colorName = color.Name;
    }

    /// <summary>
    /// Rebuilt from the ARGB value alone, so the result carries no stored name.
    /// </summary>
    public Color GetColor()
    {
      return Color.FromArgb(this.ColorArgb);
    }

    /// <summary>
    /// Updates only the ARGB value; colorName keeps whatever the constructor stored.
    /// </summary>
    public void SetColor(Color color)
    {
      this.ColorArgb = color.ToArgb();
    }

    public ColorSetting Clone()
    {
      return (ColorSetting) this.MemberwiseClone();
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }
}
