/*
 * Holds one series' points in a DataPointCollection that stays null until a virtual
 * CreateDatePoint overload builds it; each call replaces the previous collection instead of adding
 * to it.
 */
using System.Collections.Generic;

namespace RalraVia.Charts
{
    public class DataSeries
    {
        public DataSeries()
        {

        }

        public DataPointCollection<DataPoint> DataPoint {get; protected set;}

		public virtual void CreateDatePoint(IEnumerable<DataPoint> dataPoints)
		{
			DataPoint = new DataPointCollection<DataPoint>(dataPoints);
		}
		public virtual void CreateDatePoint()
		{
			DataPoint = new DataPointCollection<DataPoint>();
		}


    }
}
