using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface IReportNameGenerator
    {
        string Generate(CLIQAPIPDPort port);
    }
}
