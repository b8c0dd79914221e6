/*
 * Writes warnings and errors to the Windows Application event log under the current process name,
 * at most once per LogEntryType per process; both public methods funnel into Log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;

namespace CLIQAPIRemotePD
{
  public static class EventLogLogger
  {
    private const string EventLogBranchName = "Application";
    private static readonly HashSet<LogEntryType> LoggedEntries = new HashSet<LogEntryType>();

    public static void LogWarning(string message, LogEntryType logEntryType)
    {
      Log(message, EventLogEntryType.Warning, logEntryType);
    }

    public static void LogError(string message, LogEntryType logEntryType)
    {
      Log(message, EventLogEntryType.Error, logEntryType);
    }

    private static void Log(string message, EventLogEntryType eventLogEntryType, LogEntryType logEntryType)
    {
      // A category joins the set only after a successful write, so a failed write lets later calls
      // retry; every exception is swallowed, so callers never see logging failures.
      if (LoggedEntries.Contains(logEntryType))
        return;
      try
      {
        using (EventLog eventLog = new EventLog("Application"))
        {
          eventLog.Source = GetApplicationName();
          eventLog.WriteEntry(message, eventLogEntryType);
        }
        LoggedEntries.Add(logEntryType);
      }
      catch (SecurityException ex)
      {
      }
      catch (Exception ex)
      {
      }
    }

    private static string GetApplicationName()
    {
      return Process.GetCurrentProcess().ProcessName;
    }
  }
}
