namespace RalraVia.SummaryTapeV5 {
    /// <summary>
    /// Raw window-message and mouse-activate values, kept as uint to match the message numbers
    /// Windows passes to a window procedure.
    /// </summary>
    public class WinConst {
        public const uint WM_MOUSEMOVE = 0x200;
        public const uint WM_MOUSEACTIVATE = 0x21;
        /// <summary>
        /// Possible replies to WM_MOUSEACTIVATE; the "EAT" variants also discard the mouse click
        /// that caused activation.
        /// </summary>
        public const uint MA_ACTIVATE = 1;
        public const uint MA_ACTIVATEANDEAT = 2;
        public const uint MA_NOACTIVATE = 3;
        public const uint MA_NOACTIVATEANDEAT = 4;
    }
}
