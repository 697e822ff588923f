/*
 * Static numeric helpers for charts: a sample standard deviation over a list, and the mapping of a
 * price to a row index by counting fixed steps of mintick times priceLevelInterval away from a
 * bottom price, offset from a reference row. The tick-size helper counts the decimal digits of a
 * tick. Each method is independent and keeps no shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalraVia.Charts
{
    public static class MathCalculationExtensions
    {
        public static double CalculateStdDev(this List<double> list)
        {
            // An empty list returns 0; otherwise the divisor is Count - 1, which gives the sample
            // standard deviation.
            double stdDev = 0;
            
            if (list.Count() > 0)
            {
                // Compute the Average
                double avg = list.Average();
                // Perform the Sum of (value-avg)^2
                double sum = list.Sum(d => Math.Pow(d - avg, 2));
                // Put it all together
                stdDev = Math.Sqrt((sum) / (list.Count() - 1));
            }
            
            return stdDev;
        }

        /// <summary>
        /// The step mintick * priceLevelInterval must be positive, or the stepping loops never end.
        /// </summary>
        public static int CalculateLevel(decimal value, decimal mintick, decimal bottomScaleValue, decimal priceLevelInterval, int indexOfSpecificPriceLevel)
        {
                int levelIndex = indexOfSpecificPriceLevel;
                decimal priceLevel = bottomScaleValue;
                if (value >= bottomScaleValue)
                {
                    while (priceLevel < value)
                    {
                        priceLevel += mintick * priceLevelInterval;
                        levelIndex++;
                    }
                    // The loop stops on the first level at or above value, so step back one row
                    // unless value is the bottom itself.
                    // Example: bottom 100, step 0.25, value 100.3 reaches 100.5 after two steps,
                    // then settles one row up.
                    if (value > bottomScaleValue)
                        levelIndex--;
                }
                else
                {
                    // Below the bottom, the loop stops on the first level at or under value, and
                    // the increment after it moves one row back up. Example: bottom 100, step
                    // 0.25, value 99.6 passes 99.75 and 99.5 to reach index-2, then settles at
                    // index-1.
                    while (priceLevel > value)
                    {
                        priceLevel -= mintick * priceLevelInterval;
                        levelIndex--;
                    }
                    levelIndex++;
                }
            
            return levelIndex;
        }

        /// <summary>
        /// Counts steps like CalculateLevel but does not step back, so a value between levels
        /// rounds away from the bottom.
        /// </summary>
        public static int CalculateL2Level(decimal value, decimal mintick, decimal bottomScaleValue, decimal priceLevelInterval, int indexOfSpecificPriceLevel)
        {
            int levelIndex = indexOfSpecificPriceLevel;
            decimal priceLevel = bottomScaleValue;
            if (value >= bottomScaleValue)
            {
                while (priceLevel < value)
                {
                    priceLevel += mintick * priceLevelInterval;
                    levelIndex++;
                }
            }
            else
            {
                while (priceLevel > value)
                {
                    priceLevel -= mintick * priceLevelInterval;
                    levelIndex--;
                }
            }

            // Results within two rows of the reference row snap to it. Example: bottom 100, step
            // 0.25, value 100.4 reaches 100.5 after two steps, giving index+2, which snaps to
            // index. Value 100.6 takes three steps and stays at index+3.
            if (levelIndex <= indexOfSpecificPriceLevel + 2 && levelIndex >= indexOfSpecificPriceLevel - 2)
                levelIndex = indexOfSpecificPriceLevel;

            return levelIndex;
        }

        public static int GetTickSizeDecimals(decimal mintick)
        {
            decimal value = Convert.ToDecimal(mintick);
            string formatValue = Convert.ToString(value);
            int lenFull = formatValue.Length;
            // LastIndexOf returns -1 when there is no separator, so decimalpos becomes 0 and the
            // result is 0. Example: "0.25" gives decimalpos 2 and length 4, so the result is 2. A
            // decimal keeps trailing zeros, so 0.50m gives 2.
            int decimalpos = formatValue.LastIndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) + 1;
            int decimaldigits = decimalpos > 0 ? lenFull - decimalpos : 0;

            return decimaldigits;
        }
    }
}
