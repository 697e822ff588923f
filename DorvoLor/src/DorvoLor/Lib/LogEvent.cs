/*
 * Holds one log record: a local-time stamp fixed at construction, a message and an entry type.
 */
namespace DorvoLor.Lib {
	using System;

	public class LogEvent {
		private DateTime time;
		private string logMessage;
		private LogEntryType logEntryType;
		public LogEvent() {
			DateTime _utc = DateTime.UtcNow;
			DateTime _local = _utc.ToLocalTime();
			this.SetTime(_local.ToLocalTime());
		}
		public DateTime Time {
			get {
				return this.time;
			}
		}
		private void SetTime(DateTime time) {
			this.time = time;
		}
		public string LogMessage {
			get {
				return this.logMessage;
			}

			set {
				this.logMessage = value;
			}
		}
		public LogEntryType LogEntryType {
			get {
				return this.logEntryType;
			}

			set {
				this.logEntryType = value;
			}
		}
		/// <summary>
		/// Copies type and message into new event arguments; the time stays behind.
		/// </summary>
		public LogEventArgs ToLogEventArgs() {
			LogEventArgs _lea = new LogEventArgs();
			_lea.LogEntryType = this.LogEntryType;
			_lea.LogMessage = this.LogMessage;
			return _lea;
		}
	}
}
