/*
 * Event data describing the price window a grid shows on its chart: the first and last chart rows,
 * the price and vertical position of the last row, the cell height, and MyProperty. Every member
 * is a plain get/set pair with no checks or derived values.
 */
using System;

namespace RalraVia.QualaVia
{
   public class JTGridPriceScopeChangedArg : EventArgs
    {
       private int myProperty;

       public int MyProperty
       {
           get { return myProperty; }
           set { myProperty = value; }
       }

       private int minRowOnchart;

       /// <summary>
       /// No check keeps MinRowOnchart at or below MaxRowOnchart; the two are set independently.
       /// </summary>
       public int MinRowOnchart
       {
           get { return minRowOnchart; }
           set { minRowOnchart = value; }
       }

       private int maxRowOnchart;

       public int MaxRowOnchart
       {
           get { return maxRowOnchart; }
           set { maxRowOnchart = value; }
       }

       private double lastRowPrice;

       public double LastRowPrice
       {
           get { return lastRowPrice; }
           set { lastRowPrice = value; }
       }

       private double lastRowY;

       public double LastRowY
       {
           get { return lastRowY; }
           set { lastRowY = value; }
       }

       private int cellHeight;

       public int CellHeight
       {
           get { return cellHeight; }
           set { cellHeight = value; }
       }
    }
}
