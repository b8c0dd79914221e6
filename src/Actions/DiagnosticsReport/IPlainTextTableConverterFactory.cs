using CLIQAPIBasicCommands;

namespace Actions.DiagnosticsReport
{
    public interface IPlainTextTableConverterFactory
    {
        IPlainTextTableConverter Create();
    }
}
