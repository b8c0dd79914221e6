using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface ICliqElementsDebugger
    {
        string GetDebuggingInfoFor(CLIQAPIPDPort port);
    }
}
