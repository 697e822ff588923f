using System.Drawing;

namespace RalraVia.SummaryTapeV5
{
    public interface IJTCTAlert
    {
        void AlertAPI(string alertName, Color bColour, Color fColour, double price, bool replayAll, string ancillaryData1, Color ancillaryData2);
    }

    public interface IJTCTData
    {
        double GetTickSize();
        double GetHigh();
        double GetLow();
        string GetFormattedPrice(double price);
    }

    /// <summary>
    /// Display data for one tape row: tick and delta text, each with its own colour, plus a shared
    /// background.
    /// </summary>
    public struct JTCTTrade
    {
        public string TickText;
        /// <summary>
        /// Font size for TickText, kept per row.
        /// </summary>
        public float TickTextSize;
        public string DeltaText;

        public Color TickForeColor;
        public Color DeltaForeColor;
        public Color BackColor;
    }

    public interface IJTCTPersistence
    {
        JTCTData ConstructDataObject();
        JTCTData ComposeDataObject();
        JTCTData Settings { get; set; }
        int[] WindowPosition { get; set; }
    }

    public interface IJTPlatformData
    {
        bool DoesIndicatorHaveStoredData();
    }


}
