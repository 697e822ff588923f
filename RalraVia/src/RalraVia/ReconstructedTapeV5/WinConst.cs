/*
 * Win32 message codes and mouse-activation result codes, matching the numbers ToolStripEx tests in
 * WndProc.
 */
namespace RalraVia.ReconstructedTapeV5
{
    public class WinConst
{
        public const uint MA_ACTIVATE = 1;
        public const uint MA_ACTIVATEANDEAT = 2;
        public const uint MA_NOACTIVATE = 3;
        public const uint MA_NOACTIVATEANDEAT = 4;
        public const uint WM_MOUSEACTIVATE = 0x21;
        public const uint WM_MOUSEMOVE = 0x200;

    }
}
