#define TRACE_DATA
#define TRACE_LEVEL_TWO
using System;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using Action = System.Action;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;


namespace RalraVia.Charts
    {
    /// <summary>
    /// Leere Zellen, reservierte es etwas für künftige Zwecke
    /// </summary>
    public class JTDepthEmptyCell : JTDepthVolumeCell
        {
        #region public Ctor
        /// <summary>
        /// Empty placeholder cell; it inherits all volume-cell state but draws nothing.
        /// </summary>
        public JTDepthEmptyCell(float xStart, float yStart, float xEnd, float yEnd)
            : base(xStart, yStart, xEnd, yEnd)
            {
            }
        #endregion

        /// <summary>
        /// Background
        /// </summary>
        public SolidBrush BackgroundBrush { get; set; }


        /// <summary>
        /// Zeichnet die Zelle
        /// </summary>
        /// <param name="g">Grapchis</param>
        public override void Draw(Graphics g)
            {
            // alles leer hier
            }
        }
    }
