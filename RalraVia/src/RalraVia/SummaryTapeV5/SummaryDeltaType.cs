namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// How the delta column counts: over the whole session, or per row. JTCTData keeps it as the
    /// int DType, and JTSummary restarts delta after each closed row when it is 2.
    /// </summary>
    public enum SummaryDeltaType
    {
        Cumulative = 1,
        NonCumulative = 2
    }
}
