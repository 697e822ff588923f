/*
 * Holds the user's display, equalizer and volume profile settings in a form that serves both a
 * property grid and XmlSerializer. Description, Category and DisplayName label and group each
 * setting in the grid, while Browsable(false) hides helper members from it. Every Color property
 * is XmlIgnore and is saved through a hidden string property. That string property converts the
 * color to and from HTML notation with ColorTranslator, and its setter goes through the Color
 * property. Several integer setters enforce a minimum. XmlSerializer assigns through public
 * setters, so values read from a saved file are clamped as well.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Serializable applies to runtime serialization of the fields; XmlSerializer does not use it
    /// and works through the public read-write properties.
    /// </summary>
    [Serializable]
    public class UserOptions
    {
        /// <summary>
        /// These fields have no initializer, so a new instance starts with volume profile, its
        /// text, volume intensity and IsPro off and VPIncrements at 0.
        /// </summary>
        private int _vPIncrements;
        private bool _volumeIntensity;
        private bool _enableVolumeProfile;
        private bool _enableVolumeProfileText;
        private bool _isPro;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before
        /// assigning properties; the field initializers supply the defaults.
        /// </summary>
        public UserOptions()
        {

        }

        /// <summary>
        /// Defaults to 300 seconds; the setter applies no bound, so zero or negative values are
        /// stored as given.
        /// </summary>
        private int _acknowledgeTimeout = 300;
        /// <summary>
        /// Time in seconds of duration the alert hide the alert for, after the user has seen the alert.
        /// </summary>
        [Description("Time in seconds that alert is acknowledged for.")]
        [Category("User Control Settings"), DisplayName("Acknowledge Timeout"), ReadOnly(false)]
        public int AcknowledgeTimeout
        {
            get { return _acknowledgeTimeout; }
            set { _acknowledgeTimeout = value; }
        }

        private int _textSize = 12;
        /// <summary>
        /// Sets the text size for all the elements in the program, minimum size is 5
        /// </summary>
        [Description("Size for all text displayed. Minimum = 5.")]
        [Category("Display Settings"), DisplayName("Text Size"), ReadOnly(false)]
        public int TextSize
        {
            get { return _textSize; }
            // Clamps from below only: 3 becomes 5, 14 stays 14, and there is no upper limit.
            set { _textSize = Math.Max(5, value); }
        }

        private int _rowHeight = 17;
        /// <summary>
        /// Sets the row height for all rows, minimum is 8.
        /// </summary>
        [Description("Height for all rows. Minimum = 8.")]
        [Category("Display Settings"), DisplayName("Row Height"), ReadOnly(false)]
        public int RowHeight
        {
            get { return _rowHeight; }
            // Same pattern with a floor of 8: 4 becomes 8, 20 stays 20.
            set { _rowHeight = Math.Max(8, value); }
        }

        private int _priceDigits = 8;
        /// <summary>
        /// Set the amount of displayed decimals for the price (on rh), minimum is always 2.
        /// </summary>
        [Description("Displayed number of digits for prices (right hande side). Minimum = 2. Default = 5.")]
        [Category("Display Settings"), DisplayName("Price Digits"), ReadOnly(false)]
        public int PriceDigits
        {
            get { return _priceDigits; }
            // Floor of 2, so 0 or 1 become 2; the field initializer starts it at 8.
            set { _priceDigits = Math.Max(2, value); }
        }

        /// <summary>
        /// Defaults to true, unlike the volume profile and intensity flags, which start false.
        /// </summary>
        private bool _enableEqualizer = true;
        /// <summary>
        /// Toggle enable/disable equalizer on public quote screen
        /// </summary>
        [Description("Enable disable the equalizer effect (may improve performance)")]
        [Category("Equalizer Settings"), DisplayName("Enable Equalizer"), ReadOnly(false)]
        public bool EqualizerEnabled
        {
            get { return _enableEqualizer; }
            set { _enableEqualizer = value; }
        }

        /// <summary>
        /// Toggle user pro
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool IsPro
        {
            // XmlIgnore keeps this out of saved files and Browsable(false) keeps it out of the
            // grid, so after loading it is false until code sets it.
            get { return _isPro; }
            set { _isPro = value; }
        }

        /// <summary>
        /// Toggle enable/disable volume profile on public quote screen
        /// </summary>
        [Description("Enable disable the resettable volume profile")]
        [Category("Volume Profile Settings (Pro Version)"), DisplayName("Enable VP"), ReadOnly(false)]
        public bool VolumeProfileEnabled
        {
            // Grouped under the pro category, but the setter does not consult IsPro, so any caller
            // can turn it on.
            get { return _enableVolumeProfile; }
            set { _enableVolumeProfile = value; }
        }

        /// <summary>
        /// Toggle enable/disable volume profile text on public quote screen
        /// </summary>
        [Description("Enable disable the resettable volume profile text")]
        [Category("Volume Profile Settings (Pro Version)"), DisplayName("Enable VP Text"), ReadOnly(false)]
        public bool VolumeProfileTextEnabled
        {
            get { return _enableVolumeProfileText; }
            set { _enableVolumeProfileText = value; }
        }

        /// <summary>
        /// Set the increments for volume profile bar (100 (100, 200, 300), 1000 (1000, 2000, 3000) etc...)
        /// </summary>
        [Description("Set the increments for volume profile bar (X units traded)")]
        [Category("Volume Profile Settings (Pro Version)"), DisplayName("VP Increments"), ReadOnly(false)]
        public int VPIncrements
        {
            // Unlike the size settings, no floor is applied: the default 0 or a negative value is
            // stored unchanged.
            get { return _vPIncrements; }
            set { _vPIncrements = value; }
        }

        /// <summary>
        /// Toggle 'volume mapped to color intensity' for freeze and equalizer
        /// </summary>
        [Description("Map audio volume to bar color intensity.")]
        [Category("Equalizer Settings"), DisplayName("Volume Intensity"), ReadOnly(false)]
        public bool VolumeIntensity
        {
            get { return _volumeIntensity; }
            set { _volumeIntensity = value; }
        }

        /// <summary>
        /// Saved by BackgroundColorSerializable as "#2D2F37", since 45, 47 and 55 are 2D, 2F and 37
        /// in hex and this is not a named color.
        /// </summary>
        private Color _backgroundColor = Color.FromArgb(45, 47, 55);
        /// <summary>
        /// Background color for the entire application
        /// </summary>
        [Description("Sets the overall background color.")]
        [XmlIgnore]
        [Category("Display Settings"), DisplayName("Background Color"), ReadOnly(false)]
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        /// <summary>
        /// The explicit element name ties saved files to this string, so renaming the property in
        /// code leaves the XML unchanged.
        /// </summary>
        [Browsable(false)]
        [XmlElement("BackgroundColorSerializable")]
        public string BackgroundColorSerializable
        {
            // ToHtml gives a known color's name, such as "White", or "#RRGGBB" otherwise; alpha is
            // not kept, so a translucent color comes back opaque.
            get { return ColorTranslator.ToHtml(_backgroundColor); }
            // Assigns through BackgroundColor rather than the field, so any logic in that setter
            // also runs on load; text FromHtml cannot parse throws during deserialization.
            set { BackgroundColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The price column starts as white text on the dark default background.
        /// </summary>
        private Color _priceColor = Color.White;
        /// <summary>
        /// Color for the price column text
        /// </summary>
        [Description("Sets the color for the Price column text.")]
        [XmlIgnore]
        [Category("Display Settings"), DisplayName("Price Default"), ReadOnly(false)]
        public Color PriceColor
        {
            get { return _priceColor; }
            set { _priceColor = value; }
        }

        [XmlElement("PriceColorSerializable")]
        [Browsable(false)]
        public string PriceColorSerializable
        {
            // Same conversion as the background pair; the default Color.White is saved as "White".
            get { return ColorTranslator.ToHtml(_priceColor); }
            set { PriceColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The last traded price starts as black text on a white background, reversing the normal
        /// price colors.
        /// </summary>
        private Color _priceTradedTextColor = Color.Black;
        /// <summary>
        /// Color for the text of the price most recently traded.
        /// </summary>
        [Description("Sets the color for the last price traded text.")]
        [XmlIgnore]
        [Category("Display Settings"), DisplayName("Trade Text"), ReadOnly(false)]
        public Color PriceTradedTextColor
        {
            get { return _priceTradedTextColor; }
            set { _priceTradedTextColor = value; }
        }

        [XmlElement("PriceTradedTextColorSerializable")]
        [Browsable(false)]
        public string PriceTradedTextColorSerializable
        {
            // Saved as "Black" by default, because ToHtml uses the name of a known color.
            get { return ColorTranslator.ToHtml(_priceTradedTextColor); }
            set { PriceTradedTextColor = ColorTranslator.FromHtml(value); }
        }

        private Color _priceTradedBackColor = Color.White;
        /// <summary>
        /// Color for the background of the price most recently traded.
        /// </summary>
        [Description("Sets the color for the last price traded background.")]
        [XmlIgnore]
        [Category("Display Settings"), DisplayName("Trade Background"), ReadOnly(false)]
        public Color PriceTradedBackgroundColor
        {
            get { return _priceTradedBackColor; }
            set { _priceTradedBackColor = value; }
        }

        [XmlElement("PriceTradedBackgroundColorSerializable")]
        [Browsable(false)]
        public string PriceTradedBackgroundColorSerializable
        {
            // Each Color in this class has such a pair, so a new Color setting follows the same
            // pattern: an XmlIgnore Color property plus a hidden string property with its own
            // XmlElement name.
            get { return ColorTranslator.ToHtml(_priceTradedBackColor); }
            set { PriceTradedBackgroundColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Starts white; the bid and ask colors below start red and lime green, so the three bar
        /// kinds differ by default.
        /// </summary>
        private Color _defaultBarColor = Color.White;
        /// <summary>
        /// Color for executions occuring inside or outside of ask and bid prices
        /// </summary>
        [Description("Default bar color for trades that occur inside or outside bir or ask price.")]
        [XmlIgnore]
        [Category("Equalizer Settings"), DisplayName("Default Bar Color"), ReadOnly(false)]
        public Color DefaultBarColor
        {
            get { return _defaultBarColor; }
            set { _defaultBarColor = value; }
        }

        [XmlElement("DefaultBarColorSerializable")]
        [Browsable(false)]
        public string DefaultBarColorSerializable
        {
            // Like every string pair here, reading it never changes the stored Color; only the
            // setter converts back.
            get { return ColorTranslator.ToHtml(_defaultBarColor); }
            set { DefaultBarColor = ColorTranslator.FromHtml(value); }
        }

        private Color _bidBarColor = Color.Red;
        /// <summary>
        /// Color for executions at bid price
        /// </summary>
        [Description("Bar color for trades that occur at bid price.")]
        [XmlIgnore]
        [Category("Equalizer Settings"), DisplayName("Bid Bar Color"), ReadOnly(false)]
        public Color BidBarColor
        {
            get { return _bidBarColor; }
            set { _bidBarColor = value; }
        }

        [XmlElement("BidBarColorSerializable")]
        [Browsable(false)]
        public string BidBarColorSerializable
        {
            // The default Color.Red is saved as "Red"; a hex string such as "#FF0000" also loads,
            // and FromHtml turns it into the same red.
            get { return ColorTranslator.ToHtml(_bidBarColor); }
            set { BidBarColor = ColorTranslator.FromHtml(value); }
        }

        private Color _askBarColor = Color.LimeGreen;
        /// <summary>
        /// Color for executions at ask price
        /// </summary>
        [Description("Bar color for trades that occur at ask price.")]
        [XmlIgnore]
        [Category("Equalizer Settings"), DisplayName("Ask Bar Color"), ReadOnly(false)]
        public Color AskBarColor
        {
            get { return _askBarColor; }
            set { _askBarColor = value; }
        }

        [XmlElement("AskBarColorSerializable")]
        [Browsable(false)]
        public string AskBarColorSerializable
        {
            // Color.LimeGreen is a known color, so it is saved by name as "LimeGreen" rather than
            // as hex.
            get { return ColorTranslator.ToHtml(_askBarColor); }
            set { AskBarColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Starts navy so the bars stand out from white volume profile text.
        /// </summary>
        private Color _volumeProfileBarColor = Color.Navy;
        /// <summary>
        /// Volume profile bar color for executions
        /// </summary>
        [Description("Resettable volume profile bar color.")]
        [XmlIgnore]
        [Category("Volume Profile Settings (Pro Version)"), DisplayName("VP Bar Color"), ReadOnly(false)]
        public Color VPBarColor
        {
            get { return _volumeProfileBarColor; }
            set { _volumeProfileBarColor = value; }
        }

        [XmlElement("VPBarColorSerializable")]
        [Browsable(false)]
        public string VPBarColorSerializable
        {
            // Saved as "Navy" by default; a color the user picks that has no name is saved as
            // "#RRGGBB".
            get { return ColorTranslator.ToHtml(_volumeProfileBarColor); }
            set { VPBarColor = ColorTranslator.FromHtml(value); }
        }

        private Color _volumeProfileTextColor = Color.White;
        /// <summary>
        /// Volume profile text color for bar
        /// </summary>
        [Description("Resettable volume profile text color.")]
        [XmlIgnore]
        [Category("Volume Profile Settings (Pro Version)"), DisplayName("VP Text Color"), ReadOnly(false)]
        public Color VPTextColor
        {
            // No check keeps this different from VPBarColor, so both can be set to the same color.
            get { return _volumeProfileTextColor; }
            set { _volumeProfileTextColor = value; }
        }

        [XmlElement("VPTextColorSerializable")]
        [Browsable(false)]
        public string VPTextColorSerializable
        {
            // XmlSerializer calls each string setter on its own, so a missing element leaves that
            // Color at its field default.
            get { return ColorTranslator.ToHtml(_volumeProfileTextColor); }
            set { VPTextColor = ColorTranslator.FromHtml(value); }
        }
    }
}
