/*
 * Reports whether the element on a port is programmed: it builds a new diagnostics provider for
 * the port, reads the presence function code and returns true for any code except the
 * not-programmed one.
 */
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.Conversions;

namespace Actions.DiagnosticsReport
{
    public class IsProgrammedProvider : IIsProgrammedProvider
    {
        private readonly ICliqElementDiagnosticsProviderFactory _elementDiagnosticsProviderFactory;

        public IsProgrammedProvider(ICliqElementDiagnosticsProviderFactory elementDiagnosticsProviderFactory)
        {
            _elementDiagnosticsProviderFactory = elementDiagnosticsProviderFactory;
        }
        public bool IsProgrammed(CLIQAPIPDPort port)
        {
            // The factory builds a new provider on every call, so each check reads presence
            // afresh.
            var presenceData = _elementDiagnosticsProviderFactory.Create(port).GetRequestPresence();
            var elementType = presenceData.FCode;
            // Codes that DebuggableElementTypeProvider would reject still count as programmed
            // here.
            return CLIQAPIConversions.ByteToCLIQAPIFCode(elementType) !=
                   CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_NoProgramming;
        }
    }
}
