/*
 * Describes one configuration problem and reports it twice when Trace is called: as a Windows
 * event log entry under the given source, and through the matching audit tracer method. The static
 * factories fix the severity, event ID and wording for each kind of problem, and because the
 * constructor is private they are the only way to create one.
 */
using System;
using System.Diagnostics;
using OnlineMisc.Logging;

namespace OnlineMisc.Configuration
{
	public class ConfigurationError : IConfigurationError
	{
		public static ConfigurationError CreateError(string name)
		{
			string description = $"Error in xml configuration attribute {name}";
			return new ConfigurationError(
				EventLogEntryType.Error,
				13,
				description,
				t => t.TraceErrorMessage(description));
		}

		public static ConfigurationError CreateMissing(string name)
		{
			string description = $"Missing xml configuration attribute {name}";
			return new ConfigurationError(
				EventLogEntryType.Warning,
				13,
				description,
				t => t.TraceWarningMessage(description));
		}

		public static ConfigurationError CreateMissingError(string name)
		{
			// Critical missing attributes use their own event ID 59000; the other three kinds
			// share 13.
			const int eventId = 59000;
			var description = $"Missing critical xml configuration attribute {name}";
			return new ConfigurationError(EventLogEntryType.Error, eventId, description, t => t.TraceErrorMessage(description));
		}

		public static ConfigurationError CreateException(string name, Exception exception)
		{
			string description = $"Exception in xml configuration {name}";
			return new ConfigurationError(
				EventLogEntryType.Error,
				13,
				description,
				t => t.TraceException(exception, description));
		}

		private readonly EventLogEntryType _type;
		private readonly int _eventId;
		private readonly string _description;
		private readonly Action<IAuditEventTraces> _traceAction;

		private ConfigurationError(EventLogEntryType type, int eventId, string description, Action<IAuditEventTraces> traceAction)
		{
			_type = type;
			_eventId = eventId;
			_description = description;
			_traceAction = traceAction;
		}

		public void Trace(IAuditEventTraces traces, string source)
		{
			// The event log is written first, so if that write throws, the tracer is not called.
			EventLog.WriteEntry(source, _description, _type, _eventId);
			_traceAction(traces);
		}
	}
}
