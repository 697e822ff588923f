/*
 * Vertical axis that adds a settable array of decimal scale values.
 */
namespace RalraVia.Charts
{
    public class VerticalAxis : Axis
    {
        private decimal[] scaleValue;
        public decimal[] ScaleValue
        {
            get { return scaleValue; }
            set { scaleValue = value; }
        }
    }
}
