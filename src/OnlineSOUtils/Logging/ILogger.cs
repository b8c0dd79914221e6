/*
 * Single-method message sink through which the BER parsing and certificate code reports failures.
 */
namespace OnlineSOUtils.Logging
{
    public interface ILogger
    {
        void Log(string message);
    }
}
