/*
 * Serializable font description that holds family name, size and style as plain values. StoreFont
 * fills it from a Font, and GetFont turns it back into a new Font.
 */
using System;
using System.Drawing;

namespace RalraVia.QualaVia
{
  [Serializable]
  public class FontSetting : ICloneable
  {
    private string family;
    private float size;
    private System.Drawing.FontStyle style;

    public string fontFamily
    {
      get
      {
        return this.family;
      }
      set
      {
        this.family = value;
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
    /// Leaves family null and size zero, so set them before calling GetFont.
    /// </summary>
    public FontSetting()
    {
    }

    public FontSetting(string family, float size, System.Drawing.FontStyle style)
    {
      this.fontFamily = family;
      this.fontSize = size;
      this.fontStyle = style;
    }

    public void StoreFont(System.Drawing.Font font)
    {
      this.fontFamily = font.FontFamily.Name;
      this.fontSize = font.Size;
      this.fontStyle = font.Style;
    }

    /// <summary>
    /// Creates a new Font on every call; the caller owns it and should dispose it.
    /// </summary>
    public System.Drawing.Font GetFont()
    {
      return new System.Drawing.Font(this.fontFamily, this.fontSize, this.fontStyle);
    }

    /// <summary>
    /// Shallow copy; the fields are a string, a float and an enum, so setting a property on the
    /// copy does not change the source.
    /// </summary>
    public FontSetting Clone()
    {
      return (FontSetting) this.MemberwiseClone();
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }
}
