/*
 * Tracing contract for plain, warning and error messages, exceptions with an optional note and
 * byte dumps, plus a TraceActive switch; the derived interface also exposes a TraceSource.
 */
using System;
using System.Diagnostics;

// ReSharper disable once CheckNamespace
namespace OnlineMisc.Logging
{
	public interface IAuditEventTraces
	{
        bool TraceActive { get; }

	    void TraceMessage(string message);

	    void TraceException(Exception exception, string message = "");

	    void TraceErrorMessage(string message);

        void TraceWarningMessage(string message);

	    void TraceBytes(string message, byte[] data);
	}

	public interface IAuditEventTracesWithSource : IAuditEventTraces
	{
		TraceSource TraceSource { get; }
	}
}
