/*
 * Registers the ASIC2 entries for a key element and, for coin elements, one extra entry. The
 * wrapped ASIC2 registrar always runs first. The element type provider then decides whether the
 * key diagnostics entry is added. That entry is read through the action registrar, using the
 * element's function code.
 */
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using Optional.Linq;

namespace Actions.DiagnosticsReport
{
    public class KeyCollectorRegistrar : IAsicAwareRegistrar
    {
        private const int VersionWithoutLogicalGroupSupport = 4;
        private readonly IKeyDiagnosticsProvider _keyDiagnosticsProvider;
        private readonly ICliqActionRegistrar _collectorRegistrar;
        private readonly ICliqElementCollectorRegistrar _asic2Registrar;
        private readonly ICliqDeviceVersionProvider _cliqDeviceVersionProvider;
        private readonly IDebuggableElementTypeProvider _debuggableElementTypeProvider;
        private readonly ICliqElementDiagnosticsProvider _cliqElementDiagnosticsProvider;

        public KeyCollectorRegistrar(IKeyDiagnosticsProvider keyDiagnosticsProvider, ICliqActionRegistrar collectorRegistrar,
            ICliqElementCollectorRegistrar asic2Registrar, ICliqDeviceVersionProvider cliqDeviceVersionProvider, IDebuggableElementTypeProvider debuggableElementTypeProvider, ICliqElementDiagnosticsProvider cliqElementDiagnosticsProvider)
        {
            _keyDiagnosticsProvider = keyDiagnosticsProvider;
            _collectorRegistrar = collectorRegistrar;
            _asic2Registrar = asic2Registrar;
            _cliqDeviceVersionProvider = cliqDeviceVersionProvider;
            _debuggableElementTypeProvider = debuggableElementTypeProvider;
            _cliqElementDiagnosticsProvider = cliqElementDiagnosticsProvider;
        }
        /// <summary>
        /// Order matters: the ASIC2 entries go into the collector before the optional coin entry.
        /// Only CustomerCoin adds it; None, PDCU2 and PDCU3 add nothing, and an unmapped code
        /// throws from GetElementType.
        /// </summary>
        public void RegisterAsic2Elements(IDebuggingContentCollector contentCollector)
        {
            _asic2Registrar.RegisterElements(contentCollector);
            // The entity read goes to the action registrar as a delegate rather than being called
            // here, and GetElementFCode makes a second presence request after GetElementType's.
            _debuggableElementTypeProvider.GetElementType().Where(kt => kt == DebuggableElement.CustomerCoin).MatchSome(c => _collectorRegistrar.AddToCollector(() => _keyDiagnosticsProvider.GetLoalEntity(_debuggableElementTypeProvider.GetElementFCode()), contentCollector));
        }
    }
}
