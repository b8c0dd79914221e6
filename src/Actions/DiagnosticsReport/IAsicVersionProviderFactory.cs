using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface IAsicVersionProviderFactory
    {
        IAsicVersionProvider Create(CLIQAPIPDPort port);
    }
}
