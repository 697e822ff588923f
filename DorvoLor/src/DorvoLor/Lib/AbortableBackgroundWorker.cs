using System.ComponentModel;
using System.Threading;

namespace DorvoLor.Lib
{
    /// <summary>
    /// A BackgroundWorker whose running work can be stopped at once by aborting its thread.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                // The abort ends the work as cancelled instead of tearing down the pool thread.
                e.Cancel = true;
                Thread.ResetAbort();
            }
        }

        public void Abort()
        {
            if (workerThread != null)
            {
                workerThread.Abort();
                workerThread = null;
            }
        }
    }
}
