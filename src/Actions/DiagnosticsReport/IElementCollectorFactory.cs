using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface IElementCollectorFactory
    {
        ICliqElementReportCreator Create(CLIQAPIPDPort cliqPort);
    }
}
