namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Holds the price audio settings; construct builds a new object, compose gathers the current
    /// state into one.
    /// </summary>
    public interface IDorvoLorSettingsProvider
    {
        JTDorvoLorSettingsWrapper DorvoLorSettings { get; set; }
        JTDorvoLorSettingsWrapper ConstructSettingsObject();
        JTDorvoLorSettingsWrapper ComposeSettingsObject();
    }
}
