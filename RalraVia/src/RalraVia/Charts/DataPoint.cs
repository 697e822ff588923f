/*
 * Serializable base type for chart points, whose only state is a flag marking the current point;
 * DataPointCollection requires its items to derive from it.
 */
using System;

namespace RalraVia.Charts
{
	[Serializable]
	public class DataPoint
	{
        public DataPoint()
        {
        }

        private bool isCurrentDataPoint;

        public bool IsCurrentDataPoint
        {
            get
            {
                return isCurrentDataPoint;
            }
            set
            {
                isCurrentDataPoint = value;
            }
        }
	}
}
