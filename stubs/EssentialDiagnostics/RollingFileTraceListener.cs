// Stand-in for RollingFileTraceListener of the Essential.Diagnostics library, which no registry
// serves: a trace listener that appends each message to the file its path template names. The
// template's {ApplicationName} and {DateTime:format} parts are filled in at each write, so a
// date in the template starts a new file each day.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Essential.Diagnostics
{
    public class RollingFileTraceListener : TraceListener
    {
        private static readonly Regex Placeholder = new Regex(@"\{(\w+)(?::([^}]*))?\}");
        private readonly object _lock = new object();

        public RollingFileTraceListener(string filePathTemplate)
        {
            FilePathTemplate = filePathTemplate;
        }

        public string FilePathTemplate { get; }

        public string GetFilePath(DateTime dateTime)
        {
            return Placeholder.Replace(FilePathTemplate, m =>
            {
                switch (m.Groups[1].Value)
                {
                    case "ApplicationName":
                        return Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                    case "DateTime":
                        return m.Groups[2].Success ? dateTime.ToString(m.Groups[2].Value) : dateTime.ToString();
                    default:
                        return m.Value;
                }
            });
        }

        public override void Write(string message)
        {
            lock (_lock)
            {
                var path = GetFilePath(DateTime.Now);
                var folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                File.AppendAllText(path, message);
            }
        }

        public override void WriteLine(string message)
        {
            Write(message + Environment.NewLine);
        }
    }
}
