using System;
using System.Drawing;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Same name as the ladder and summary-tape interfaces but a separate type in another
    /// namespace.
    /// </summary>
    public interface IJTPlatformData
    {
        bool DoesIndicatorHaveStoredData();
    }
 
    public interface IJTDorvoLor
    {
        bool DoesIndicatorHaveDorvoLorSettings();
        string GetInstrument();
        double GetTickPrice();
        bool IsHistorical();
        double GetPSTickSize();
        double GetCloses();
    }

    public interface IJTRTAlert
    {
        void AlertAPI(string alertName, Color bColour, Color fColour, double price, DateTime fireDateTime, bool replayAll, string ancillary);
    }

    public interface IJTRTData
    {
        double GetTickSize();
        /// <summary>
        /// useBid selects bid prices instead of trade prices for the range.
        /// </summary>
        double GetHigh(bool useBid);
        double GetLow(bool useBid);
        string GetFormattedPrice(double price);
    }

    /// <summary>
    /// Settings and window position for the reconstructed tape, with a construct or compose pair
    /// like the audio settings.
    /// </summary>
    public interface IJTRTPersistence
    {
        JTRTData ConstructDataObject();
        JTRTData ComposeDataObject();
        JTRTData Settings { get; set; }
        int[] WindowPosition { get; set; }
    }
}
