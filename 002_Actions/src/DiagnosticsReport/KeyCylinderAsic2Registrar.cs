using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using Optional.Linq;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Holds a registrar and diagnostics provider for key and cylinder ASIC2 data.
    /// </summary>
    public class KeyCylinderAsic2Registrar : ICliqElementCollectorRegistrar
    {
        private readonly ICliqActionRegistrar _collectorRegistrar;
        private readonly IKeyCylinderDiagnosticsProvider _diagnosticsProvider;

        public KeyCylinderAsic2Registrar(ICliqActionRegistrar collectorRegistrar, IKeyCylinderDiagnosticsProvider diagnosticsProvider)
        {
            _collectorRegistrar = collectorRegistrar;
            _diagnosticsProvider = diagnosticsProvider;
        }
    }
}
