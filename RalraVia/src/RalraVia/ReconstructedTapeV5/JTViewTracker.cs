using System.Collections.Generic;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Keeps every open tape window, so a strength meter's "reset all" reaches all of them.
    /// </summary>
    public static class JTViewTracker
    {
        private static List<JTRTMainView> viewlist;

        public static void RegisterView(JTRTMainView view)
        {
            viewlist.Add(view);
        }

        public static void DeRegisterView(JTRTMainView view)
        {
            viewlist.Remove(view);
        }

        public static void ResetAllStrength()
        {
            foreach (JTRTMainView view in viewlist)
            {
                view.ResetStrength();
            }
        }

        static JTViewTracker()
        {
            viewlist = new List<JTRTMainView>();
        }
    }
}
