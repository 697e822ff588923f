/*
 * Observable list of chart points that raises collection and property change notifications through
 * ObservableCollection and adds a decimal FirstDataPointKey. The key is only stored, and nothing
 * here keeps it in step with the items.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace RalraVia.Charts
{
    public class DataPointCollection<T> : ObservableCollection<T>,INotifyPropertyChanged,INotifyCollectionChanged where T : DataPoint
    {
		public DataPointCollection()
		{

		}

		public DataPointCollection(IEnumerable<T> collection)
			: base(collection)
		{

		}

		/// <summary>
		/// A List argument binds to this overload instead of the IEnumerable one; both hand the
		/// items to the base collection.
		/// </summary>
		public DataPointCollection(List<T> list)
			: base(list)
		{

		}
		private decimal firstDataPointKey;
        public decimal FirstDataPointKey
		{
			get
			{
				return firstDataPointKey;
			}
			set
			{
				firstDataPointKey = value;
			}
		}
	}
}
