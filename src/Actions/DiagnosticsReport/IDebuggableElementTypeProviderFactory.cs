using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface IDebuggableElementTypeProviderFactory
    {
        IDebuggableElementTypeProvider Create(CLIQAPIPDPort port);
    }
}
