using System.Collections.Generic;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Lets a window ask its host to block or unblock the chart.
    /// </summary>
    public interface IIJTWindowControl
    {
        void BlockChart(bool block);
    }

    /// <summary>
    /// Market data for the ladder; GetUpdateBidDepth and GetUpdateAskDepth tell the caller when the
    /// matching depth list needs refreshing.
    /// </summary>
    public interface IJTDataInterface
    {
        double GetTicksize();
        double GetHigh();
        double GetLow();
        string GetFormattedPrice(double price);
        void GetVolumeProfile();
        bool GetIsStock();
        /// <summary>
        /// Bond prices need their own formatting path apart from GetFormattedPrice.
        /// </summary>
        string FormatBondPrice(double price);
        List<LadderRow> GetAskDepth();
        List<LadderRow> GetBidDepth();

        bool GetUpdateBidDepth();
        bool GetUpdateAskDepth();
        List<JTDepthRow> GetOutAskDepth();
        List<JTDepthRow> GetOutBidDepth();
    }

    public interface IJTDebugger
    {
        void DebugMessages(string debugString);
    }

    /// <summary>
    /// Saved window and appearance state; WindowPosition is an int array whose layout the
    /// implementer defines.
    /// </summary>
    public interface IJTPersistence
    {
        string DisplaySchemeV5 { get; set; }
        JTGridData CurrentAppearance { get; set; }
        int[] WindowPosition { get; set; }
        int SnapshotFilter { get; set; }
        string ATMStrategyName { get; set; }
        bool ATMStrategyState { get; set; }
        bool InsideSnapshotStyle { get; set; }
        string GetDatabaseDirectory();
        string GetInstallDirectory();
	/// <summary>
	/// Builds a fresh appearance object.
	/// </summary>
	JTGridData ConstructDataObject();

    }
}
