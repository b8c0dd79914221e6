/*
 * Reports one configuration problem to an audit tracer under an event-log source name.
 */
using OnlineMisc.Logging;

namespace OnlineMisc.Configuration
{
	public interface IConfigurationError
	{
		void Trace(IAuditEventTraces traces, string source);
	}
}
