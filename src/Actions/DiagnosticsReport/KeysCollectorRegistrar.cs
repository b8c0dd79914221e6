/*
 * Implements the ASIC-aware registrar contract for keys; RegisterAsic2Elements adds no content, so
 * this registrar contributes no ASIC2 entries to the collector it is given.
 */
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Entity;

namespace Actions.DiagnosticsReport
{
    public class KeysCollectorRegistrar : IAsicAwareRegistrar
    {
        private readonly IKeysDiagnosticsProvider _keysDiagnosticsProvider;
        private readonly ICliqActionRegistrar _collectorRegistrar;

        public KeysCollectorRegistrar(IKeysDiagnosticsProvider keysDiagnosticsProvider, ICliqActionRegistrar collectorRegistrar)
        {
            _keysDiagnosticsProvider = keysDiagnosticsProvider;
            _collectorRegistrar = collectorRegistrar;
        }
        public void RegisterAsic2Elements(IDebuggingContentCollector contentCollector)
        {
        }
    }
}
