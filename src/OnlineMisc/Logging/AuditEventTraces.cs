/*
 * Wraps a System.Diagnostics TraceSource so callers can emit information, warning, error,
 * exception and byte-dump traces without ever seeing an exception. The constructor decides once
 * whether tracing is active, and every trace method checks that flag first and swallows any
 * failure. TraceSource is left null whenever TraceActive is false, including when creating it
 * throws.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace OnlineMisc.Logging
{
    public class AuditEventTraces : IAuditEventTracesWithSource
    {
        public AuditEventTraces(bool traceActive, string traceName)
        {
            try
            {
                if (traceActive)
                {
                    this.TraceSource = new TraceSource(traceName);
                    this.TraceActive = true;
                }
                else
                {
                    this.TraceActive = false;
                }
            }
            catch
            {
                // A failing TraceSource constructor turns tracing off instead of passing the
                // exception on to the caller.
                this.TraceActive = false;
            }
        }

        public bool TraceActive { get; }

        public TraceSource TraceSource { get; }

        public void TraceMessage(string message)
        {
            try
            {
                if (this.TraceActive)
                {
                    this.TraceSource.TraceInformation(message);
                }
            }
            catch
            {
            }
        }

        public void TraceBytes(string message, byte[] data)
        {
            try
            {
                if (this.TraceActive)
                {
                    var dataDump = new StringBuilder();
                    // Each byte is appended as a space plus two uppercase hex digits, so {0x0A,
                    // 0xFF} adds " 0A FF" after the message; a null array throws here and is
                    // swallowed, so nothing is traced.
                    foreach (var b in data)
                    {
                        dataDump.AppendFormat(" {0:X2}", b);
                    }
                    this.TraceSource.TraceInformation(message + dataDump);
                }
            }
            catch
            {
            }
        }

        public void TraceErrorMessage(string message)
        {
            try
            {
                if (this.TraceActive)
                {
                    this.TraceSource.TraceEvent(TraceEventType.Error, 9, message);
                }
            }
            catch
            {
            }
        }

        public void TraceException(Exception exception, string message = "")
        {
            try
            {
                if (this.TraceActive)
                {
                    // Logged as Critical with event id 1; the message and the exception chain are
                    // joined by a space, so the empty default message leaves a leading space.
                    this.TraceSource.TraceEvent(TraceEventType.Critical, 1, message + " " + this.GenerateExceptionData(exception));
                }
            }
            catch
            {
            }
        }

        public void TraceWarningMessage(string message)
        {
            try
            {
                if (this.TraceActive)
                {
                    this.TraceSource.TraceEvent(TraceEventType.Warning, 10, message);
                }
            }
            catch
            {
            }
        }

        private string GenerateExceptionData(Exception e)
        {
            var message = e.GetType().Name;
            message += Environment.NewLine;
            message += e;
            if (e.InnerException != null)
            {
                // Recurses down the InnerException chain, putting a dashed separator line before
                // each inner level and stopping at the first exception with no inner one.
                message += "----------------------------------------------------" + Environment.NewLine;
                message += this.GenerateExceptionData(e.InnerException);
            }

            return message;
        }
    }
}
