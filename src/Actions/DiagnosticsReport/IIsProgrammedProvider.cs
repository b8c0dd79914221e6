using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public interface IIsProgrammedProvider
    {
        bool IsProgrammed(CLIQAPIPDPort port);
    }
}
