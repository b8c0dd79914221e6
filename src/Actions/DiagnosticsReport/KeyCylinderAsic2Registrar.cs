/*
 * Registers eight key and cylinder ASIC2 diagnostics readings with a debugging content collector.
 * The constructor stores an action registrar and a diagnostics provider. RegisterElements then
 * hands each provider method, together with the collector, to the registrar in a fixed order, from
 * logical group to firmware data.
 */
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

        /// <summary>
        /// Both dependencies are stored without checks and are first used in RegisterElements.
        /// </summary>
        public KeyCylinderAsic2Registrar(ICliqActionRegistrar collectorRegistrar, IKeyCylinderDiagnosticsProvider diagnosticsProvider)
        {
            _collectorRegistrar = collectorRegistrar;
            _diagnosticsProvider = diagnosticsProvider;
        }

        public void RegisterElements(IDebuggingContentCollector contentCollector)
        {
            // Each provider method is passed uncalled, as a method group converted to a delegate,
            // so whether and when it runs is left to the registrar.
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetLogicalGroup, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetWaferData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetCalibrationData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetHardwareConfigurationData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetHardwareTestDateData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetBoardManufacturingData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetHardwareData, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetFirmwareData, contentCollector);
        }
    }
}
