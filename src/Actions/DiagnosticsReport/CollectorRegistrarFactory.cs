using CLIQAPIBasicCommands.Diagnostics;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Builds the registrars of one report; all of them read through the same providers and add
    /// through the same action registrar.
    /// </summary>
    public class CollectorRegistrarFactory
    {
        private readonly CliqElementDiagnosticsProvider _elementDiagnosticsProvider;
        private readonly IKeysDiagnosticsProvider _keysDiagnosticsProvider;
        private readonly ICliqActionRegistrar _actionRegistrar;

        public CollectorRegistrarFactory(CliqElementDiagnosticsProvider elementDiagnosticsProvider, IKeysDiagnosticsProvider keysDiagnosticsProvider, ICliqActionRegistrar actionRegistrar)
        {
            _elementDiagnosticsProvider = elementDiagnosticsProvider;
            _keysDiagnosticsProvider = keysDiagnosticsProvider;
            _actionRegistrar = actionRegistrar;
        }

        public ICliqElementCollectorRegistrar CreateCliqElementCollector(IAsicAwareRegistrar asicAwareRegistrar)
        {
            return new CliqElementCollectorRegistrar(_elementDiagnosticsProvider, _actionRegistrar,
                new DebuggableElementTypeProvider(_elementDiagnosticsProvider), new AsicVersionProvider(_elementDiagnosticsProvider),
                new CliqDeviceVersionProvider(_elementDiagnosticsProvider), asicAwareRegistrar);
        }

        public IAsicAwareRegistrar CreateCommonKeysCollector()
        {
            return new KeysCollectorRegistrar(_keysDiagnosticsProvider, _actionRegistrar);
        }

        public IAsicAwareRegistrar CreateKeyCollector()
        {
            return new KeyCollectorRegistrar(_elementDiagnosticsProvider, _actionRegistrar,
                new KeyCylinderAsic2Registrar(_actionRegistrar, _elementDiagnosticsProvider),
                new CliqDeviceVersionProvider(_elementDiagnosticsProvider),
                new DebuggableElementTypeProvider(_elementDiagnosticsProvider), _elementDiagnosticsProvider);
        }

        public IAsicAwareRegistrar CreateCylinderCollector()
        {
            return new CylinderCollectorRegistrar(_elementDiagnosticsProvider, _actionRegistrar,
                new KeyCylinderAsic2Registrar(_actionRegistrar, _elementDiagnosticsProvider));
        }
    }
}
