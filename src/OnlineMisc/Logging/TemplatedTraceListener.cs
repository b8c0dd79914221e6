/*
 * Rolling file trace listener whose path template is resolved against the application base
 * directory; the default names files by application and date.
 */
using System;
using System.IO;
using Essential.Diagnostics;

namespace OnlineMisc.Logging
{
    public class TemplatedTraceListener : RollingFileTraceListener
    {
        public TemplatedTraceListener()
            : this("{ApplicationName}-{DateTime:yyyy-MM-dd}.log")
        {
        }

        public TemplatedTraceListener(string filePathTemplate)
            : base(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePathTemplate))
        {
        }
    }
}
