namespace RalraVia.QualaVia {
    /// <summary>
    /// Platform queries used to choose behaviour for stored indicator data and for one specific
    /// broker.
    /// </summary>
    public interface IJTPlatformData {
        bool DoesIndicatorHaveStoredData();
        bool IsTDAmeriTrade();
    }
}
