/*
 * Event data for one log entry: a message and an entry type that callers set freely, plus a
 * read-only local timestamp fixed when the object is built.
 */
using System;

namespace DorvoLor.Lib {
    public class LogEventArgs : EventArgs {
        public LogEventArgs() {
            // The time is taken at construction, not when LogMessage is assigned, and is converted
            // from UTC to local time before it is stored.
            DateTime time = DateTime.UtcNow;
            ToLocalTime(time.ToLocalTime());
        }

        // when the message occurred
        private DateTime time;

        // the actual message
        private string logMessage;
        private LogEntryType entryType;

        public DateTime Time {
            get {
                return time;
            }
        }

        /// <summary>
        /// Only assigns the field, since the constructor has already done the conversion.
        /// </summary>
        private void ToLocalTime(DateTime time) {
            this.time = time;
        }

        public string LogMessage {
            set {
                logMessage = value;
            }
            get {
                return logMessage;
            }
        }

        public LogEntryType LogEntryType {
            get {
                return entryType;
            }
            set {
                entryType = value;
            }
        }
    }
}
