using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Essential.Diagnostics;
using Interfaces.Services;
using OnlineMisc.Logging;
using Types.Services.Logger;

namespace DiagnosticServices
{
    /// <summary>
    /// Writes log lines through a rolling file trace listener. Until Open is called (and again
    /// after Close) the lines go to the program's daily file, {ApplicationName}-{date}.log beside
    /// the executable, or in CustomLogsFolder when UseCustomLogsFolder is set. Every message type
    /// starts enabled; custom categories start disabled.
    /// </summary>
    public class LoggerService : ILoggerService
    {
        private const string DefaultFileTemplate = "{ApplicationName}-{DateTime:yyyy-MM-dd}.log";

        private readonly object _Lock = new object();
        private readonly HashSet<LogMessageType> _EnabledTypes = new HashSet<LogMessageType>((LogMessageType[])Enum.GetValues(typeof(LogMessageType)));
        private readonly HashSet<string> _EnabledCategories = new HashSet<string>();
        private readonly StringBuilder _Pending = new StringBuilder();
        private LogFileParameters _Parameters;
        private RollingFileTraceListener _Listener;

        public bool UseCustomLogsFolder { get; set; }

        public string CustomLogsFolder { get; set; }

        public bool Autoflush { get; set; } = true;

        public LogFileMode Mode => _Parameters?.Mode ?? LogFileMode.Day;

        public string Filename => Listener.GetFilePath(DateTime.Now);

        public uint TimePeriod => _Parameters?.TimePeriod ?? 0;

        public bool ShowDate => _Parameters?.ShowDate ?? true;

        public bool ShowTime => _Parameters?.ShowTime ?? true;

        /// <summary>
        /// The opened file's listener; while none is open, the daily file of the folder now chosen.
        /// </summary>
        private RollingFileTraceListener Listener =>
            _Listener ?? (UseCustomLogsFolder
                ? new RollingFileTraceListener(Path.Combine(CustomLogsFolder, DefaultFileTemplate))
                : new TemplatedTraceListener(DefaultFileTemplate));

        public void Flush()
        {
            lock (_Lock)
            {
                if (_Pending.Length == 0)
                    return;
                Listener.Write(_Pending.ToString());
                _Pending.Clear();
            }
        }

        public void Open(string parameters)
        {
            throw new NotSupportedException("The deprecated parameter string has no known format; open the log with LogFileParameters.");
        }

        /// <summary>
        /// A relative file name lies in CustomLogsFolder when UseCustomLogsFolder is set, else beside
        /// the executable. Recreate empties the file; every other mode appends to it.
        /// </summary>
        public void Open(LogFileParameters parameters)
        {
            lock (_Lock)
            {
                Close();
                var folder = UseCustomLogsFolder ? CustomLogsFolder : AppDomain.CurrentDomain.BaseDirectory;
                var path = Path.Combine(folder, parameters.Filename);
                if (parameters.Mode == LogFileMode.Recreate && File.Exists(path))
                    File.Delete(path);
                _Listener = new RollingFileTraceListener(path);
                _Parameters = parameters;
            }
        }

        public bool IsOpened()
        {
            return _Parameters != null;
        }

        public void Close()
        {
            lock (_Lock)
            {
                Flush();
                _Parameters = null;
                _Listener = null;
            }
        }

        public void EnableLogMessageType(LogMessageType msgType) => _EnabledTypes.Add(msgType);

        public void DisableLogMessageType(LogMessageType msgType) => _EnabledTypes.Remove(msgType);

        public bool IsLogMessageTypeEnabled(LogMessageType msgType) => _EnabledTypes.Contains(msgType);

        public void EnableLogCustomCategory(string customCategory) => _EnabledCategories.Add(customCategory);

        public void DisableLogCustomCategory(string customCategory) => _EnabledCategories.Remove(customCategory);

        public bool IsLogCustomCategoryEnabled(string customCategory) => _EnabledCategories.Contains(customCategory);

        public void DisableAllLogCustomCategories() => _EnabledCategories.Clear();

        public void Log(LogMessageType msgType, string msg)
        {
            if (IsLogMessageTypeEnabled(msgType))
                Write(msgType.ToString(), msg);
        }

        public void Log(LogMessageType msgType, LogMessage msg) => Log(msgType, msg?.ToString());

        public void Log(string customCategory, string msg)
        {
            if (IsLogCustomCategoryEnabled(customCategory))
                Write(customCategory, msg);
        }

        public void Log(string customCategory, LogMessage msg) => Log(customCategory, msg?.ToString());

        public void LogError(string msg) => Log(LogMessageType.Error, msg);

        public void LogError(LogMessage msg) => Log(LogMessageType.Error, msg);

        public void LogWarning(string msg) => Log(LogMessageType.Warning, msg);

        public void LogWarning(LogMessage msg) => Log(LogMessageType.Warning, msg);

        public void LogHint(string msg) => Log(LogMessageType.Hint, msg);

        public void LogHint(LogMessage msg) => Log(LogMessageType.Hint, msg);

        public void LogInfo(string msg) => Log(LogMessageType.Info, msg);

        public void LogInfo(LogMessage msg) => Log(LogMessageType.Info, msg);

        public void LogVerbose(string msg) => Log(LogMessageType.Verbose, msg);

        public void LogVerbose(LogMessage msg) => Log(LogMessageType.Verbose, msg);

        public void LogException(Exception exception) => Log(LogMessageType.Exception, exception?.ToString());

        public void LogCustom(string customCategory, string msg) => Log(customCategory, msg);

        public void LogCustom(string customCategory, LogMessage msg) => Log(customCategory, msg);

        private void Write(string kind, string msg)
        {
            var now = DateTime.Now;
            var line = new StringBuilder();
            if (ShowDate)
                line.Append(now.ToString("yyyy-MM-dd "));
            if (ShowTime)
                line.Append(now.ToString("HH:mm:ss.fff "));
            line.Append('[').Append(kind).Append("] ").Append(msg).Append(Environment.NewLine);
            lock (_Lock)
            {
                _Pending.Append(line);
                if (Autoflush)
                    Flush();
            }
        }
    }
}
