/*
 * Contract for a logger that holds its events in a list, has a settable level of type
 * LogEntryType, and exposes an event for new entries. Entries come either as a plain message or as
 * a method with an exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DorvoLor.Lib;

internal interface ILogger
{
    IList<LogEvent> LogEvents { get; }

    LogEntryType LogLevel { get; set; }

    void AddLog(LogEntryType entryType, string message);

    event Action<LogEventArgs> NewLogEvent;

    void AddLog(LogEntryType entryType, MethodBase method, Exception exception);
}
