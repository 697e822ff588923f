/*
 * A volume data point extended with a start time and an optional end time.
 */
#region Using declarations

using System;

#endregion

namespace RalraVia.Charts {

    [Serializable]
    public class TimeRangeDataPoint : DSVolumeDataPoint
    {
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
