/*
 * Holds the numeric range and tick spacing of one chart axis, plus its title settings. The range
 * and tick setters raise PropertyChanged only when the stored value actually changes. ChartArea
 * subscribes to that event to flag its plot area for recalculation. The title, font and color
 * setters store their value and raise nothing.
 */
using System.ComponentModel;
using System.Drawing;

namespace RalraVia.Charts
{
    public class Axis : INotifyPropertyChanged
    {
        private decimal possibleMinValue;
        private decimal possibleMaxValue;
        private decimal minValue;
        /// <summary>
        /// Null means no upper bound is set. ChartArea's tick loops compare against it and run zero
        /// times while it is null, and its point mapping casts or unwraps it, which throws.
        /// </summary>
        private decimal? maxValue;
        private decimal majorTick;
        private decimal minorTick;
        private bool isShowTitle;
        private string title;
        private Font titleFont;
        private Color titleFontColor;

        public event PropertyChangedEventHandler PropertyChanged;

        public Axis()
        {
            // Steps of zero would never end ChartArea's tick loops, which advance by MajorTick, so
            // the axis starts with a step of 1; this assignment notifies nobody because no handler
            // can be attached yet.
            MajorTick = 1;
        }

        /// <summary>
        /// Raises PropertyChanged with the given name, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnPropertiesChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public decimal PossibleMinValue
        {
            get { return possibleMinValue; }
            set
            {
                if (value != possibleMinValue)
                {
                    possibleMinValue = value;
                    OnPropertiesChanged("PossibleMinValue");
                }
            }
        }

        public decimal PossibleMaxValue
        {
            get { return possibleMaxValue; }
            set
            {
                if (value != possibleMaxValue)
                {
                    possibleMaxValue = value;
                    OnPropertiesChanged("PossibleMaxValue");
                }
            }
        }

        public decimal MinValue
        {
            get { return minValue; }
            set
            {
                if (value != minValue)
                {
                    minValue = value;
                    OnPropertiesChanged("MinValue");
                }
            }
        }

        public decimal? MaxValue
        {
            get { return maxValue; }
            set
            {
                decimal? nullable = value;
                decimal? nullable2 = maxValue;
                // Two nullables count as equal here only when both are null or both hold the same
                // value. For example, null to 0 is a change because HasValue differs, even though
                // GetValueOrDefault gives 0 for both.
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    maxValue = value;
                    OnPropertiesChanged("MaxValue");
                }
            }
        }

        public decimal MajorTick
        {
            get { return majorTick; }
            set
            {
                if (value != majorTick)
                {
                    majorTick = value;
                    OnPropertiesChanged("MajorTick");
                }
            }
        }

        public decimal MinorTick
        {
            get { return minorTick; }
            set
            {
                if (value != minorTick)
                {
                    minorTick = value;
                    OnPropertiesChanged("MinorTick");
                }
            }
        }
        
        /// <summary>
        /// The title members have plain setters with no notification, so changing them does not by
        /// itself make ChartArea recompute its layout.
        /// </summary>
        public bool IsShowTitle
        {
            get { return isShowTitle; }
            set { isShowTitle = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        public Color TitleFontColor
        {
            get { return titleFontColor; }
            set { titleFontColor = value; }
        }
    }
}
