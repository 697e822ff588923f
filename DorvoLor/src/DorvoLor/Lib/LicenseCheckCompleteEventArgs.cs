/*
 * Event data reporting whether a licence check ended with the product licensed.
 */
using System;

namespace DorvoLor.Lib
{
    public class LicenseCheckCompleteEventArgs : EventArgs
    {
        private bool _Licensed;

        public bool Licensed
        {
            get { return _Licensed; }
            set { _Licensed = value; }
        }
    }
}
