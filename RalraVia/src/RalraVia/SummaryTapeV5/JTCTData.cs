/*
 * Holds one bundle of display, alert and color settings and saves it through the .NET
 * ISerializable pattern using named entries. The parameterless constructor and the deserialization
 * constructor set the same defaults. The deserialization constructor then replaces every value
 * with an entry read from SerializationInfo, and those entries are the ones GetObjectData writes,
 * so the key strings on both sides must stay identical. DeepClone makes a copy by running the
 * object through BinaryFormatter, which goes through those same two methods. JTLogger is a
 * separate static helper that appends text lines to a log file named after the current day.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using NinjaTrader.Cbi;
using NinjaTrader.Data;

namespace RalraVia.SummaryTapeV5
{
	/// <summary>
	/// Serializable is required before BinaryFormatter will accept the type. Because the class also
	/// implements ISerializable, the formatter calls GetObjectData to write and the
	/// (SerializationInfo, StreamingContext) constructor to read, instead of copying fields
	/// automatically.
	/// </summary>
	[Serializable]
	public class JTCTData : ISerializable
	{
		/// <summary>
		/// Saved under the key "TextFontJT", the same name as its property, not under a key based
		/// on the field name.
		/// </summary>
		private FontDescriptor textFont;
		private bool alwaysOnTop;
		private int numRows;

		#region Data View Settings
		/// <summary>
		/// These integers and flags are stored as given, with no range checks anywhere in this
		/// class. Zero or negative values survive a save and reload unchanged.
		/// </summary>
		private int dType;
		private int leastSignificantDigits;
		private int columnSpacing;
		private int depthMult;
		private bool resetDelta;
		private bool showDepth;
		private int maxPrints;
		#endregion

		#region Divergence Lines Settings
		private bool divergenceAlert;
		/// <summary>
		/// The alert sound strings default to "default", while the separate audio filename fields
		/// further down default to an empty string. The two groups are independent settings and
		/// each is saved under its own keys.
		/// </summary>
		private string bearDivAlertWav;
		private string bullDivAlertWav;
		private int divAlertMin;
		private bool plotDivergence;
		private ArgbColor bullishDivergenceColor;
		private ArgbColor bearishDivergenceColor;
		#endregion

		#region Iceberg Order  Settings
		private bool icebergAlert;
		private string askIcebergAlertWav;
		private string bidIcebergAlertWav;
		private int icebergAlertMinQty;
		private bool plotIceberg;
		private ArgbColor bidIcebergColor;
		private ArgbColor askIcebergColor;
		#endregion

		#region Large One Time Order Settings
		private bool largeQtyAlert;
		private string askLargeQtyAlertWav;
		private string bidLargeQtyAlertWav;
		private int largeQtyMin;
		private bool plotLargeQty;
		private ArgbColor bidLargeQtyColor;
		private ArgbColor askLargeQtyColor;
		#endregion

		/// <summary>
		/// This second set of sound strings is separate from the *AlertWav fields above. Each field
		/// has its own property and its own serialization key.
		/// </summary>
		private string divergenceBullishAudio;
		private string divergenceBearishAudio;
		private string icebergBidAudio;
		private string icebergAskAudio;
		private string largeQtyBidAudio;
		private string largeQtyAskAudio;

		#region Colors
		private ArgbColor upTickColor;
		private ArgbColor downTickColor;
		private ArgbColor currentColor;
		private ArgbColor backgroundColor;
		#endregion

		#region Constructors
		/// <summary>
		/// The values assigned here are what a new instance starts with before any saved settings
		/// are applied. The deserialization constructor repeats the same list, so a changed default
		/// must be edited in both places.
		/// </summary>
		public JTCTData ()
		{
			textFont = new FontDescriptor("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
			alwaysOnTop = false;
			numRows = 70;

			#region View Settings
			dType = 1;
			leastSignificantDigits = 0;
			columnSpacing = 1;
			depthMult = 1;
			resetDelta = true;
			showDepth = false;
			maxPrints = 25;
			#endregion

			#region Divergence Settings
			divergenceAlert = false;
			bearDivAlertWav = "default";
			bullDivAlertWav = "default";
			divAlertMin = 0;
			plotDivergence = false;
			bullishDivergenceColor = new ArgbColor(Color.Cyan);
			bearishDivergenceColor = new ArgbColor(Color.Red);
			#endregion

			#region Iceberg Settings
			icebergAlert = false;
			askIcebergAlertWav = "default";
			bidIcebergAlertWav = "default";
			icebergAlertMinQty = 0;
			plotIceberg = false;
			bidIcebergColor = new ArgbColor(Color.Aqua);
			askIcebergColor = new ArgbColor(Color.Red);
			#endregion

			#region Large One Time Order Settings
			largeQtyAlert = false;
			askLargeQtyAlertWav = "default";
			bidLargeQtyAlertWav = "default";
			largeQtyMin = 0;
			plotLargeQty = false;
			bidLargeQtyColor = new ArgbColor(Color.Red);
			askLargeQtyColor = new ArgbColor(Color.Cyan);
			#endregion

			#region Filenames
			divergenceBullishAudio = "";
			divergenceBearishAudio = "";
			icebergBidAudio = "";
			icebergAskAudio = "";
			largeQtyBidAudio = "";
			largeQtyAskAudio = "";
			#endregion

			#region Colors
			upTickColor = new ArgbColor(Color.Chartreuse);
			downTickColor = new ArgbColor(Color.Red);
			currentColor = new ArgbColor(Color.White);
			backgroundColor = new ArgbColor(Color.Black);
			#endregion
		}

		/// <summary>
		/// BinaryFormatter calls this constructor during deserialization, including inside
		/// DeepClone. It first assigns the same defaults as the parameterless constructor. The
		/// reads that follow then overwrite every one of those fields.
		/// </summary>
		public JTCTData(SerializationInfo serializationInfo, StreamingContext streamingContext)
		{
			textFont = new FontDescriptor("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
			alwaysOnTop = false;
			numRows = 70;

			#region View Settings
			dType = 1;
			leastSignificantDigits = 0;
			columnSpacing = 1;
			depthMult = 1;
			resetDelta = true;
			showDepth = false;
			maxPrints = 25;
			#endregion

			#region Divergence Settings
			divergenceAlert = false;
			bearDivAlertWav = "default";
			bullDivAlertWav = "default";
			divAlertMin = 0;
			plotDivergence = false;
			bullishDivergenceColor = new ArgbColor(Color.Cyan);
			bearishDivergenceColor = new ArgbColor(Color.Red);
			#endregion

			#region Iceberg Settings
			icebergAlert = false;
			askIcebergAlertWav = "default";
			bidIcebergAlertWav = "default";
			icebergAlertMinQty = 0;
			plotIceberg = false;
			bidIcebergColor = new ArgbColor(Color.Aqua);
			askIcebergColor = new ArgbColor(Color.Red);
			#endregion

			#region Large One Time Order Settings
			largeQtyAlert = false;
			askLargeQtyAlertWav = "default";
			bidLargeQtyAlertWav = "default";
			largeQtyMin = 0;
			plotLargeQty = false;
			bidLargeQtyColor = new ArgbColor(Color.Red);
			askLargeQtyColor = new ArgbColor(Color.Cyan);
			#endregion

			#region Filenames
			divergenceBullishAudio = "";
			divergenceBearishAudio = "";
			icebergBidAudio = "";
			icebergAskAudio = "";
			largeQtyBidAudio = "";
			largeQtyAskAudio = "";
			#endregion

			#region Colors
			upTickColor = new ArgbColor(Color.Chartreuse);
			downTickColor = new ArgbColor(Color.Red);
			currentColor = new ArgbColor(Color.White);
			backgroundColor = new ArgbColor(Color.Black);
			#endregion

			// SerializationInfo.GetValue throws a SerializationException when a key is absent. A
			// stream missing any key read in this constructor therefore cannot be loaded; the
			// defaults above do not act as fallbacks. A new setting must be added both here and in
			// GetObjectData.
			textFont = (FontDescriptor)serializationInfo.GetValue("TextFontJT", typeof(FontDescriptor));
			alwaysOnTop = (bool)serializationInfo.GetValue("AlwaysOnTop", typeof(bool));
			numRows = (int)serializationInfo.GetValue("NumRows", typeof(int));

			#region View Settings Loads
			dType = (int)serializationInfo.GetValue("DType", typeof(int));
			leastSignificantDigits = (int)serializationInfo.GetValue("LeastSignificantDigits", typeof(int));
			columnSpacing = (int)serializationInfo.GetValue("ColumnSpacing", typeof(int));
			depthMult = (int)serializationInfo.GetValue("DepthMult", typeof(int));
			resetDelta = (bool)serializationInfo.GetValue("ResetDelta", typeof(bool));
			showDepth = (bool)serializationInfo.GetValue("ShowDepth", typeof(bool));
			maxPrints = (int)serializationInfo.GetValue("MaxPrints", typeof(int));
			#endregion

			#region Divergence Loads
			divergenceAlert = (bool)serializationInfo.GetValue("DivergenceAlert", typeof(bool));
			bearDivAlertWav = (string)serializationInfo.GetValue("BearDivAlertWav", typeof(string));
			bullDivAlertWav = (string)serializationInfo.GetValue("BullDivAlertWav", typeof(string));
			divAlertMin = (int)serializationInfo.GetValue("DivAlertMin", typeof(int));
			// The key "plotDivergence" starts lowercase, unlike its neighbors. It has to stay
			// exactly as GetObjectData writes it, or data saved earlier will no longer be found.
			plotDivergence = (bool)serializationInfo.GetValue("plotDivergence", typeof(bool));
			bullishDivergenceColor = (ArgbColor)serializationInfo.GetValue("BullishDivergenceColor", typeof(ArgbColor));
			bearishDivergenceColor = (ArgbColor)serializationInfo.GetValue("BearishDivergenceColor", typeof(ArgbColor));
			#endregion

			#region Iceberg Orders Loads
			icebergAlert = (bool)serializationInfo.GetValue("IcebergAlert", typeof(bool));
			askIcebergAlertWav = (string)serializationInfo.GetValue("AskIcebergAlertWav", typeof(string));
			bidIcebergAlertWav = (string)serializationInfo.GetValue("BidIcebergAlertWav", typeof(string));
			// The key is "IceberAlertMinQty", spelled as it stands, and matches the string used in
			// GetObjectData. Renaming it on only one side breaks loading.
			icebergAlertMinQty = (int)serializationInfo.GetValue("IceberAlertMinQty", typeof(int));
			plotIceberg = (bool)serializationInfo.GetValue("PlotIceberg", typeof(bool));
			bidIcebergColor = (ArgbColor)serializationInfo.GetValue("BidIcebergColor", typeof(ArgbColor));
			askIcebergColor = (ArgbColor)serializationInfo.GetValue("AskIcebergColor", typeof(ArgbColor));
			#endregion

			#region Large One Time Order Loads
			largeQtyAlert = (bool)serializationInfo.GetValue("LargeQtyAlert", typeof(bool));
			askLargeQtyAlertWav = (string)serializationInfo.GetValue("AskLargeQtyAlertWav", typeof(string));
			bidLargeQtyAlertWav = (string)serializationInfo.GetValue("BidLargeQtyAlertWav", typeof(string));
			largeQtyMin = (int)serializationInfo.GetValue("LargeQtyMin", typeof(int));
			plotLargeQty = (bool)serializationInfo.GetValue("PlotLargeQty", typeof(bool));
			bidLargeQtyColor = (ArgbColor)serializationInfo.GetValue("BidLargeQtyColor", typeof(ArgbColor));
			askLargeQtyColor = (ArgbColor)serializationInfo.GetValue("AskLargeQtyColor", typeof(ArgbColor));
			#endregion

			#region File Names Loads
			// These six filename entries are read by name, like everything else. The order of
			// reads does not have to match the order in which GetObjectData added them.
			divergenceBullishAudio = (string)serializationInfo.GetValue("DivergenceBullishAudio", typeof(string));
			divergenceBearishAudio = (string)serializationInfo.GetValue("DivergenceBearishAudio", typeof(string));
			icebergBidAudio = (string)serializationInfo.GetValue("IcebergBidAudio", typeof(string));
			icebergAskAudio = (string)serializationInfo.GetValue("IcebergAskAudio", typeof(string));
			largeQtyBidAudio = (string)serializationInfo.GetValue("LargeQtyBidAudio", typeof(string));
			largeQtyAskAudio = (string)serializationInfo.GetValue("LargeQtyAskAudio", typeof(string));
			#endregion

			#region Colors Loads
			upTickColor = (ArgbColor)serializationInfo.GetValue("UpTickColor", typeof(ArgbColor));
			downTickColor = (ArgbColor)serializationInfo.GetValue("DownTickColor", typeof(ArgbColor));
			currentColor = (ArgbColor)serializationInfo.GetValue("CurrentColor", typeof(ArgbColor));
			backgroundColor = (ArgbColor)serializationInfo.GetValue("BackgroundColor", typeof(ArgbColor));
			#endregion

		}
		#endregion

		#region Load / Save Settings
		/// <summary>
		/// Writes every field under a fixed key for BinaryFormatter. The first three values go
		/// through their properties and the rest through the fields directly. The properties are
		/// plain pass-throughs, so both routes store the same values. Lookup on load is by name, so
		/// the order of AddValue calls does not matter. Adding the same key twice would make
		/// AddValue throw.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This key must match the first GetValue in the deserialization constructor.
			info.AddValue("TextFontJT", TextFontJT);
			info.AddValue("AlwaysOnTop", AlwaysOnTop);
			info.AddValue("NumRows", NumRows);

			#region View Settings Saves
			info.AddValue("DType", dType);
			info.AddValue("LeastSignificantDigits", leastSignificantDigits);
			info.AddValue("ColumnSpacing", columnSpacing);
			info.AddValue("DepthMult", depthMult);
			info.AddValue("ResetDelta", resetDelta);
			info.AddValue("ShowDepth", showDepth);
			info.AddValue("MaxPrints", maxPrints);
			#endregion

			#region Divergence Saves
			info.AddValue("DivergenceAlert", divergenceAlert);
			info.AddValue("BearDivAlertWav", bearDivAlertWav);
			info.AddValue("BullDivAlertWav", bullDivAlertWav);
			info.AddValue("DivAlertMin", divAlertMin);
			// Written as "plotDivergence" with a lowercase first letter, to pair with the read in
			// the deserialization constructor.
			info.AddValue("plotDivergence", plotDivergence);
			info.AddValue("BullishDivergenceColor", bullishDivergenceColor);
			info.AddValue("BearishDivergenceColor", bearishDivergenceColor);
			#endregion

			#region Iceberg Order Saves
			info.AddValue("IcebergAlert", icebergAlert);
			info.AddValue("AskIcebergAlertWav", askIcebergAlertWav);
			info.AddValue("BidIcebergAlertWav", bidIcebergAlertWav);
			// The key "IceberAlertMinQty" pairs with the read in the deserialization constructor.
			info.AddValue("IceberAlertMinQty", icebergAlertMinQty);
			info.AddValue("PlotIceberg", plotIceberg);
			info.AddValue("BidIcebergColor", bidIcebergColor);
			info.AddValue("AskIcebergColor", askIcebergColor);
			#endregion

			#region Large One Time Order Saves
			info.AddValue("LargeQtyAlert", largeQtyAlert);
			info.AddValue("AskLargeQtyAlertWav", askLargeQtyAlertWav);
			info.AddValue("BidLargeQtyAlertWav", bidLargeQtyAlertWav);
			info.AddValue("LargeQtyMin", largeQtyMin);
			info.AddValue("PlotLargeQty", plotLargeQty);
			info.AddValue("BidLargeQtyColor", bidLargeQtyColor);
			info.AddValue("AskLargeQtyColor", askLargeQtyColor);
			#endregion

			#region File Names Saves
			// Each empty filename is still written as an entry, so reading it back does not hit a
			// missing key.
			info.AddValue("DivergenceBullishAudio", divergenceBullishAudio);
			info.AddValue("DivergenceBearishAudio", divergenceBearishAudio);
			info.AddValue("IcebergBidAudio", icebergBidAudio);
			info.AddValue("IcebergAskAudio", icebergAskAudio);
			info.AddValue("LargeQtyBidAudio", largeQtyBidAudio);
			info.AddValue("LargeQtyAskAudio", largeQtyAskAudio);
			#endregion

			#region Colors Saves
			info.AddValue("UpTickColor", upTickColor);
			info.AddValue("DownTickColor", downTickColor);
			info.AddValue("CurrentColor", currentColor);
			info.AddValue("BackgroundColor", backgroundColor);
			#endregion
		}
		#endregion

		#region Deep Clone
		/// <summary>
		/// Produces an independent JTCTData by serializing this instance into memory and
		/// deserializing it again. The result is therefore built by the deserialization constructor
		/// from what GetObjectData wrote. Every value added must be serializable by
		/// BinaryFormatter, or Serialize throws. Any setting not written in GetObjectData comes
		/// back with its constructor default.
		/// </summary>
		public JTCTData DeepClone()
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(memoryStream, this);
				// Serialize leaves the stream position at its end. Without rewinding to 0,
				// Deserialize would start reading past the data and fail.
				memoryStream.Position = 0;
				return (JTCTData)binaryFormatter.Deserialize(memoryStream);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The property name differs from the field name textFont. It is also the serialization key
		/// used for the font.
		/// </summary>
		public FontDescriptor TextFontJT
		{
			get
			{
				return textFont;
			}
			set
			{
				textFont = value;
			}
		}

		public bool AlwaysOnTop
		{
			get
			{
				return alwaysOnTop;
			}
			set
			{
				alwaysOnTop = value;
			}
		}

		public int NumRows
		{
			get
			{
				return numRows;
			}
			set
			{
				numRows = value;
			}
		}

		#region "Aggressive" Columns Settings
		/// <summary>
		/// These properties only get and set their fields. Nothing is validated or clamped, and
		/// nothing is raised when a value changes.
		/// </summary>
		public int DType
		{
			get
			{
				return dType;
			}
			set
			{
				dType = value;
			}
		}
		public int LeastSignificantDigits
		{
			get
			{
				return leastSignificantDigits;
			}
			set
			{
				leastSignificantDigits = value;
			}
		}
		public int ColumnSpacing
		{
			get
			{
				return columnSpacing;
			}
			set
			{
				columnSpacing = value;
			}
		}
		public int DepthMult
		{
			get
			{
				return depthMult;
			}
			set
			{
				depthMult = value;
			}
		}
		public bool ResetDelta
		{
			get
			{
				return resetDelta;
			}
			set
			{
				resetDelta = value;
			}
		}
		public bool ShowDepth
		{
			get
			{
				return showDepth;
			}
			set
			{
				showDepth = value;
			}
		}
		public int MaxPrints
		{
			get
			{
				return maxPrints;
			}
			set
			{
				maxPrints = value;
			}
		}
		#endregion

		#region Divergence Alert

		/// <summary>
		/// The divergence settings are plain accessors. A value set here is saved the next time
		/// GetObjectData runs.
		/// </summary>
		public bool DivergenceAlert
		{
			get
			{
				return divergenceAlert;
			}
			set
			{
				divergenceAlert = value;
			}
		}
		public string BearDivAlertWav
		{
			get
			{
				return bearDivAlertWav;
			}
			set
			{
				bearDivAlertWav = value;
			}
		}
		public string BullDivAlertWav
		{
			get
			{
				return bullDivAlertWav;
			}
			set
			{
				bullDivAlertWav = value;
			}
		}
		public int DivAlertMin
		{
			get
			{
				return divAlertMin;
			}
			set
			{
				divAlertMin = value;
			}
		}
		public bool PlotDivergence
		{
			get
			{
				return plotDivergence;
			}
			set
			{
				plotDivergence = value;
			}
		}
		public ArgbColor BullishDivergenceColor
		{
			get
			{
				return bullishDivergenceColor;
			}
			set
			{
				bullishDivergenceColor = value;
			}
		}
		public ArgbColor BearishDivergenceColor
		{
			get
			{
				return bearishDivergenceColor;
			}
			set
			{
				bearishDivergenceColor = value;
			}
		}
		#endregion

		#region Iceberg Order Alert
		/// <summary>
		/// The iceberg settings, like the others, store exactly what they are given.
		/// </summary>
		public bool IcebergAlert
		{
			get
			{
				return icebergAlert;
			}
			set
			{
				icebergAlert = value;
			}
		}

		public string AskIcebergAlertWav
		{
			get
			{
				return askIcebergAlertWav;
			}
			set
			{
				askIcebergAlertWav = value;
			}
		}
		public string BidIcebergAlertWav
		{
			get
			{
				return bidIcebergAlertWav;
			}
			set
			{
				bidIcebergAlertWav = value;
			}
		}
		/// <summary>
		/// The property is named IceberAlertMinQty but reads and writes the field
		/// icebergAlertMinQty.
		/// </summary>
		public int IceberAlertMinQty
		{
			get
			{
				return icebergAlertMinQty;
			}
			set
			{
				icebergAlertMinQty = value;
			}
		}
		public bool PlotIceberg
		{
			get
			{
				return plotIceberg;
			}
			set
			{
				plotIceberg = value;
			}
		}
		public ArgbColor BidIcebergColor
		{
			get
			{
				return bidIcebergColor;
			}
			set
			{
				bidIcebergColor = value;
			}
		}
		public ArgbColor AskIcebergColor
		{
			get
			{
				return askIcebergColor;
			}
			set
			{
				askIcebergColor = value;
			}
		}
		#endregion

		#region Large One Time Alert

		/// <summary>
		/// The large-quantity settings mirror the iceberg group: a flag, two sound strings, a
		/// minimum, a plot flag and two colors.
		/// </summary>
		public bool LargeQtyAlert
		{
			get
			{
				return largeQtyAlert;
			}
			set
			{
				largeQtyAlert = value;
			}
		}
		public string AskLargeQtyAlertWav
		{
			get
			{
				return askLargeQtyAlertWav;
			}
			set
			{
				askLargeQtyAlertWav = value;
			}
		}
		public string BidLargeQtyAlertWav
		{
			get
			{
				return bidLargeQtyAlertWav;
			}
			set
			{
				bidLargeQtyAlertWav = value;
			}
		}
		public int LargeQtyMin
		{
			get
			{
				return largeQtyMin;
			}
			set
			{
				largeQtyMin = value;
			}
		}
		public bool PlotLargeQty
		{
			get
			{
				return plotLargeQty;
			}
			set
			{
				plotLargeQty = value;
			}
		}
		public ArgbColor BidLargeQtyColor
		{
			get
			{
				return bidLargeQtyColor;
			}
			set
			{
				bidLargeQtyColor = value;
			}
		}
		public ArgbColor AskLargeQtyColor
		{
			get
			{
				return askLargeQtyColor;
			}
			set
			{
				askLargeQtyColor = value;
			}
		}
		#endregion

		#region Audio Files
		/// <summary>
		/// These accessors expose the second set of sound strings, which start out empty. The
		/// *AlertWav properties start at "default".
		/// </summary>
		public string DivergenceBullishAudio
		{
			get
			{
				return divergenceBullishAudio;
			}
			set
			{
				divergenceBullishAudio = value;
			}
		}
		public string DivergenceBearishAudio
		{
			get
			{
				return divergenceBearishAudio;
			}
			set
			{
				divergenceBearishAudio = value;
			}
		}
		public string IcebergBidAudio
		{
			get
			{
				return icebergBidAudio;
			}
			set
			{
				icebergBidAudio = value;
			}
		}
		public string IcebergAskAudio
		{
			get
			{
				return icebergAskAudio;
			}
			set
			{
				icebergAskAudio = value;
			}
		}
		public string LargeQtyBidAudio
		{
			get
			{
				return largeQtyBidAudio;
			}
			set
			{
				largeQtyBidAudio = value;
			}
		}
		public string LargeQtyAskAudio
		{
			get
			{
				return largeQtyAskAudio;
			}
			set
			{
				largeQtyAskAudio = value;
			}
		}
		#endregion

		#region Colors
		/// <summary>
		/// The color properties hand back whatever ArgbColor the field currently holds.
		/// </summary>
		public ArgbColor UpTickColor
		{
			get
			{
				return upTickColor;
			}
			set
			{
				upTickColor = value;
			}
		}
		public ArgbColor DownTickColor
		{
			get
			{
				return downTickColor;
			}
			set
			{
				downTickColor = value;
			}
		}
		public ArgbColor CurrentColor
		{
			get
			{
				return currentColor;
			}
			set
			{
				currentColor = value;
			}
		}
		public ArgbColor BackgroundColor
		{
			get
			{
				return backgroundColor;
			}
			set
			{
				backgroundColor = value;
			}
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// This static class keeps no state between calls apart from the two path parts set once in its
	/// static constructor.
	/// </summary>
	public static class JTLogger
	{
		/// <summary>
		/// logPath is joined to logName by plain string concatenation, so it must end in a
		/// backslash. Without one, the file name would run into the folder name.
		/// </summary>
		static string logPath;
		static string logName;

		/// <summary>
		/// The runtime calls this static constructor once, before the first use of Log.
		/// </summary>
		static JTLogger()
		{
			logPath = @"C:\RalraVia\";
			logName = "JTLog";
		}

		/// <summary>
		/// Appends one line to the file for the current day. Each call opens the file, writes and
		/// flushes, then closes it again. A line written near midnight goes to whichever day
		/// DateTime.Now reports at that moment.
		/// </summary>
		public static void Log(string line)
		{
			// The file is chosen by local time, not UTC.
			DateTime now = DateTime.Now;
			// Example: on March 5 the path is C:\RalraVia\JTLog03_05.log. The name has no year, so
			// the same day in different years appends to one file. The directory must already
			// exist, since File.Create and AppendText do not create folders.
			string path = logPath + logName + now.ToString("MM_dd") + ".log";

			// This create step sits outside the try block. If it throws, for example because the
			// folder does not exist, the exception reaches the caller instead of appearing in a
			// message box. Close releases the handle so AppendText below can open the file.
			if (!File.Exists(path)) {
				FileStream stream = File.Create(path);
				stream.Close();
			}
			// If opening or writing fails, the exception text is shown in a Windows Forms message
			// box and then swallowed. The caller does not learn that the line was lost.
			try {
				// AppendText opens the file with the write position at its end, so earlier lines
				// from the same day are kept.
				StreamWriter streamWriter = File.AppendText(path);
				streamWriter.WriteLine(line);
				streamWriter.Flush();
				streamWriter.Close();
			} catch (Exception e) {
				System.Windows.Forms.MessageBox.Show(e.ToString());
			}
		}
	}
}
