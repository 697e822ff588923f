using Xunit;

// The tests open WinForms windows and share ~/DorvoLor/Settings.xml, the one MIDI output and the licence
// settings' statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
