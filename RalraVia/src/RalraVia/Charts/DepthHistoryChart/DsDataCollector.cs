/*
 * Aligns timestamps to a grid of Interval-second steps counted from SessionStartTime on today's
 * date, which is midnight as constructed. AdjustNearestTimeInterval floors a time onto that grid,
 * and CollectData tests whether a point already sits on it.
 */
using System;

namespace RalraVia.Charts.DepthHistoryChart
{
    public class DsDataCollector
    {
        public DsDataCollector(): this(1)
        {
            
        }

        public DsDataCollector(int interval)
        {
            Interval = interval;
            SessionStartTime = new TimeSpan(0, 0, 0);

        }

        public TimeSpan SessionStartTime { get; private set; }

        /// <summary>
        /// Times already on the grid come back unchanged, and others are floored to the previous
        /// step: with Interval 5, 10:00:07 today is 36007 seconds, floor(7201.4) is 7201, so the
        /// result is 10:00:05. Earlier days floor the same way: 23:59:58 yesterday is -2 seconds
        /// and becomes 23:59:55.
        /// </summary>
        public DateTime AdjustNearestTimeInterval(DateTime dateTime)
        {
            var now = DateTime.Now.Date;
            var timeToTest  = now.Add(SessionStartTime);
            var t0 = timeToTest.Subtract(dateTime);
            double secondsSes = t0.TotalSeconds % Interval;
            if (secondsSes != 0)
            {
                now = DateTime.Now.Date;
                t0 = dateTime.Subtract(now.Add(SessionStartTime));

                var nearestEvenSecond = (int)Math.Floor(t0.TotalSeconds / Interval);

                dateTime = timeToTest.AddSeconds(nearestEvenSecond * Interval);
            }


            return dateTime;
        }

        public int Interval { get; set; }



        /// <summary>
        /// Returns true only when the point's time is a whole multiple of Interval seconds from
        /// today's session start; a null point returns false.
        /// </summary>
        public bool CollectData(DSVolumeDataPoint dsvolumeDataPoint)
        {
            bool result = dsvolumeDataPoint != null ? ((DateTime.Now.Date.Add(SessionStartTime).Subtract(dsvolumeDataPoint.DateTime).TotalSeconds % Interval) != 0) : true;

            if (!result)
                return true;

            return false;
        }

    }
}
