/*
 * Logger that discards every message, for callers that want no output.
 */
namespace OnlineSOUtils.Logging
{
    public class NullLogger : ILogger
    {
        public void Log(string message)
        {
        }
    }
}
