/*
 * No-op trace sink: every method discards its input, while TraceActive still reports true.
 */
using System;

namespace OnlineMisc.Logging
{
    public class NullTraces : IAuditEventTraces
    {
        /// <summary>
        /// Returns true although nothing is written, so callers checking this flag still make their
        /// calls.
        /// </summary>
        public bool TraceActive => true;

        public void TraceException(Exception exception, string message = "")
        {
        }

        public void TraceErrorMessage(string message)
        {
        }

        public void TraceWarningMessage(string message)
        {
        }

        public void TraceBytes(string message, byte[] data)
        {
        }

        public void TraceMessage(string message)
        {
        }
    }
}
