using CLIQAPIBasicCommands.Diagnostics;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Registers the common ASIC2 elements, then the cylinder's own logs.
    /// </summary>
    public class CylinderCollectorRegistrar : IAsicAwareRegistrar
    {
        private readonly ICylinderDiagnosticsProvider _cylinderDiagnosticsProvider;
        private readonly ICliqActionRegistrar _collectorRegistrar;
        private readonly ICliqElementCollectorRegistrar _asic2Registrar;

        public CylinderCollectorRegistrar(ICylinderDiagnosticsProvider cylinderDiagnosticsProvider, ICliqActionRegistrar collectorRegistrar, ICliqElementCollectorRegistrar asic2Registrar)
        {
            _cylinderDiagnosticsProvider = cylinderDiagnosticsProvider;
            _collectorRegistrar = collectorRegistrar;
            _asic2Registrar = asic2Registrar;
        }

        public void RegisterAsic2Elements(IDebuggingContentCollector contentCollector)
        {
            _asic2Registrar.RegisterElements(contentCollector);
            _collectorRegistrar.AddToCollector(_cylinderDiagnosticsProvider.GetLoakEntity, contentCollector);
            _collectorRegistrar.AddToCollector(_cylinderDiagnosticsProvider.GetLoukEntity, contentCollector);
        }
    }
}
