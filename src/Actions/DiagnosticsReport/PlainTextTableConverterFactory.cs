/*
 * Returns a new PlainTextTableConverter on each Create call, so each entity gets its own table.
 */
using CLIQAPIBasicCommands;

namespace Actions.DiagnosticsReport
{
    public class PlainTextTableConverterFactory : IPlainTextTableConverterFactory
    {
        public IPlainTextTableConverter Create()
        {
            return new PlainTextTableConverter();
        }
    }
}
