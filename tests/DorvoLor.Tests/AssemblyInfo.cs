using Xunit;

// The tests open WinForms windows and share ~/DorvoLor/Settings.xml, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
