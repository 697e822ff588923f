/*
 * Keeps one process-wide list of grids and passes each command on to every registered grid, in
 * registration order. The commands are auto-centering, clearing total columns, temporary totals,
 * trade totals, alerts and volume profiles, resetting strength meters, and relaying scheme updates
 * and deletions. Grids join through RegisterGrid and leave through DeRegisterGrid. If a grid
 * registers or deregisters from inside one of these loops, the list enumerator throws
 * InvalidOperationException.
 */
using System.Collections.Generic;

namespace RalraVia.QualaVia
{
    public static class JTGridTracker
    {
        private static List<JTGrid> gridlist;
        /// <summary>
        /// Nothing checks for duplicates, so a grid registered twice is visited twice by every
        /// loop.
        /// </summary>
        public static void RegisterGrid(JTGrid jtgrid)
        {
            gridlist.Add(jtgrid);
        }

        public static void DeRegisterGrid(JTGrid jtgrid)
        {
            // List.Remove drops only the first matching entry and does nothing when the grid is
            // not in the list.
            gridlist.Remove(jtgrid);
        }

        public static void AutoCenterAll()
        {
            foreach(JTGrid jtgrid in gridlist)
            {
                jtgrid.AutoCenter();
            }
        }

        public static void ClearAll()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTotalColumns(false);
            }
        }

        public static void ClearAllAll()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTotalColumns(true);
            }
        }

        public static void ClearUpAll()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTempTotals(true);
            }
        }

        public static void ClearDownAll()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTempTotals(false);
            }
        }

        public static void ClearTotalTradesUp()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTotalTradesUpDown(true);
            }
        }
        public static void ClearTotalTradesDown()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearTotalTradesUpDown(false);
            }
        }

        public static void ClearAllAlerts()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearAlerts();
            }
        }

        public static void ClearAllVolumeProfiles()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                jtgrid.ClearVolumeProfile();
            }
        }

        public static void ResetAllTradeStrength()
        {
            foreach (JTGrid jtgrid in gridlist)
            {
                // Grids whose StrengthMeter is null are skipped instead of being dereferenced.
                if(jtgrid.StrengthMeter!=null)jtgrid.StrengthMeter.ResetTradeStrength();
            }
        }

        public static void NotifySchemeUpdate(string schemeName, JTGridData jtGridData,JTGrid origGrid)
        {
            foreach (JTGrid jtGrid in gridlist)
            {
                // If origGrid is itself registered, it receives this call as well, with itself
                // passed as origGrid.
                jtGrid.UpdateSchemes(schemeName,jtGridData,origGrid);
            }
        }

        public static void NotifySchemeDeletion(string schemeName, JTGrid origGrid)
        {
            foreach (JTGrid jtGrid in gridlist)
            {
                jtGrid.SynchSchemeDeletion(schemeName, origGrid);
            }
        }


        /// <summary>
        /// Runs before any member is first used, so gridlist already exists when RegisterGrid or
        /// any loop reaches it.
        /// </summary>
        static JTGridTracker()
        {
            gridlist = new List<JTGrid>();
        }
    }
}
