using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;
using Optional;

namespace Actions.DiagnosticsReport
{
    public interface IDebuggableElementTypeProvider
    {
        Option<DebuggableElement> GetElementType();
        CLIQAPIFCode GetElementFCode();
    }
}
