/*
 * Serializable holder for a single DorvoLorSettings value. The constructor assigns a newly
 * constructed default settings object, so the property is non-null until a caller replaces it.
 */
using System;
using static DorvoLor.Wrapper.Host;

namespace RalraVia.ReconstructedTapeV5
{
    [Serializable()]
    public class JTDorvoLorSettingsWrapper
    {
        // Constructor
        public JTDorvoLorSettingsWrapper()
        {
            JTDorvoLorSettings = null; 
            JTDorvoLorSettings = new DorvoLorSettings(); // defaults
        }


        DorvoLorSettings dorvoLorSettings;
        public DorvoLorSettings JTDorvoLorSettings
        {
            get { return dorvoLorSettings; }
            set { dorvoLorSettings = value; }
        }

    }
}
