using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics;

namespace Actions.DiagnosticsReport
{
    public interface ICliqElementDiagnosticsProviderFactory
    {
        ICliqElementDiagnosticsProvider Create(CLIQAPIPDPort port);
    }
}
