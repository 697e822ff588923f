/*
 * Keeps log entries in memory, notifies listeners and appends each accepted entry to a text file
 * under the user's documents folder. Both AddLog overloads end in the string overload. That
 * overload filters by LogLevel, stores the entry, raises NewLogEvent and then writes the line. The
 * file path is resolved through GetLogPath on the first accepted entry and then cached. Failures
 * inside AddLog are caught and written to the console, not passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    public class SimpleLogger : ILogger
    {
        /// <summary>
        /// Empty until the first accepted entry, then cached; it stays unset if GetLogPath throws,
        /// so the next entry tries again.
        /// </summary>
        private string _logFileName;
        private LogEntryType _logLevel;
        /// <summary>
        /// LogEvents returns this list itself, so callers see and can change the live list rather
        /// than a copy.
        /// </summary>
        private readonly List<LogEvent> _logEvents = new List<LogEvent>();

        /// <summary>
        /// The entries logged so far.
        /// </summary>
        public IList<LogEvent> LogEvents => _logEvents;

        /// <summary>
        /// Gets or sets the log level.
        /// </summary>
        /// <value>The log level.</value>
        public LogEntryType LogLevel
        {
            get => _logLevel;
            set => _logLevel = value;
        }

        /// <summary>
        /// Raised synchronously inside AddLog before the file write; if a handler throws, AddLog's
        /// catch takes it and the line is not written.
        /// </summary>
        public event Action<LogEventArgs> NewLogEvent;

        /// <summary>
        /// Adds a log entry by catching an exception.
        /// </summary>
        /// <param name="logEntryType">Type of the log entry.</param>
        /// <param name="method">The method.</param>
        /// <param name="exception">The exception.</param>
        public void AddLog(LogEntryType logEntryType, MethodBase method, Exception exception)
        {
            try
            {
                // Branches on the exact runtime type, so subclasses of Exception take the second
                // branch; both build the same "DeclaringType.FullName.MethodName:Message" text.
                if (typeof(Exception) == exception.GetType())
                {
                    // A method without a declaring type produces no entry; a null method or
                    // exception throws inside the try and ends up on the console.
                    if (null != method.DeclaringType)
                    {
                        var e = exception;
                        var n = method.DeclaringType.FullName + "." + method.Name;
                        if (null != e) AddLog(logEntryType, n + ":" + e.Message);
                    }
                }
                else
                {
                    if (null != method.DeclaringType)
                    {
                        var n = method.DeclaringType.FullName + "." + method.Name;
                        AddLog(logEntryType, n + ":" + exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Adds the log.
        /// </summary>
        /// <param name="logEntryType">Type of the log entry.</param>
        /// <param name="message">The message.</param>
        public void AddLog(LogEntryType logEntryType, string message)
        {
            try
            {
                // Keeps entries whose enum value is at or below LogLevel; anything above it is
                // dropped with no event and no file write.
                if (logEntryType <= LogLevel)
                {
                    var logEvent = new LogEvent
                    {
                        LogEntryType = logEntryType,
                        LogMessage = message
                    };
                    _logEvents.Add(logEvent);

                    // Listeners are notified before the file is touched, so they still receive the
                    // entry when the path or write fails.
                    OnNewLogEvent(logEvent.ToLogEventArgs());

                    if (string.IsNullOrEmpty(_logFileName)) _logFileName = Path.Combine(GetLogPath(), "log.txt");

                    // The file is opened in append mode and closed for every entry, so each line
                    // is on disk before AddLog returns.
                    using (var writer = new StreamWriter(_logFileName, true)
                    {
                        AutoFlush = true
                    })
                    {
                        // Each line holds the local time, the entry type name and the message,
                        // joined by " - " and ": ".
                        writer.WriteLine("{0} - {1}: {2}", DateTime.Now, logEntryType.ToString(), message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Gets the log path.
        /// </summary>
        /// <returns>The path.</returns>
        public string GetLogPath()
        {
            try
            {
                // Built by string concatenation with backslashes, so the folder path is in Windows
                // form.
                var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                           @"\DorvoLor\logs";

                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                return path;
            }
            catch
            {
                // Shows a blocking dialog, then rethrows; AddLog catches it, so the entry stays in
                // memory and is reported but is not written.
                MessageBox.Show(@"Cannot create directory for log files. Check your user rights.", @"Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;
            }
        }

        protected virtual void OnNewLogEvent(LogEventArgs e)
        {
            // The null-conditional call makes raising with no subscribers a no-op; being virtual,
            // subclasses can act on each entry here.
            NewLogEvent?.Invoke(e);
        }
    }
}
