using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Shows a modal MessageBox that closes itself after timeout milliseconds.
    /// </summary>
    public class JTAutoClosingMessageBox
    {
        private const uint WM_CLOSE = 0x0010;

        private System.Threading.Timer closeTimer;
        private string caption;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr windowHandle, uint message, IntPtr wParam, IntPtr lParam);

        private JTAutoClosingMessageBox(string text, string caption, int timeout)
        {
            this.caption = caption;
            // The timer starts before Show because Show blocks until the box closes. A period of
            // -1 makes it fire once, on a thread-pool thread.
            this.closeTimer = new System.Threading.Timer(new TimerCallback(this.OnTimerElapsed), null, timeout, -1);
            MessageBox.Show(text, this.caption);
        }

        private void OnTimerElapsed(object state)
        {
            // The window is found by title alone. If the user already closed the box, the handle
            // is zero and nothing is sent. Without user32 (Mono) the call fails on this pool
            // thread, where it would end the process; the box then stays until it is closed.
            try
            {
                IntPtr windowHandle = JTAutoClosingMessageBox.FindWindow(null, this.caption);
                if (windowHandle != IntPtr.Zero)
                    JTAutoClosingMessageBox.SendMessage(windowHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            catch (Exception)
            {
            }
            this.closeTimer.Dispose();
        }

        public static void Show(string text, string caption, int timeout)
        {
            // The instance is not kept. This call blocks until the box is closed.
            new JTAutoClosingMessageBox(text, caption, timeout);
        }
    }
}
