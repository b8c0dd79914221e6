using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIRemotePD.Extensions;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Registers what every element reports; options and list sizes need the element's type, so
    /// an unprogrammed element goes without them. ASIC2 elements add their marking and the
    /// entries of the given registrar.
    /// </summary>
    public class CliqElementCollectorRegistrar : ICliqElementCollectorRegistrar
    {
        private readonly ICliqElementDiagnosticsProvider _diagnosticsProvider;
        private readonly ICliqActionRegistrar _collectorRegistrar;
        private readonly IDebuggableElementTypeProvider _elementTypeProvider;
        private readonly IAsicVersionProvider _asicVersionProvider;
        private readonly ICliqDeviceVersionProvider _deviceVersionProvider;
        private readonly IAsicAwareRegistrar _asicAwareRegistrar;

        public CliqElementCollectorRegistrar(ICliqElementDiagnosticsProvider diagnosticsProvider, ICliqActionRegistrar collectorRegistrar,
            IDebuggableElementTypeProvider elementTypeProvider, IAsicVersionProvider asicVersionProvider,
            ICliqDeviceVersionProvider deviceVersionProvider, IAsicAwareRegistrar asicAwareRegistrar)
        {
            _diagnosticsProvider = diagnosticsProvider;
            _collectorRegistrar = collectorRegistrar;
            _elementTypeProvider = elementTypeProvider;
            _asicVersionProvider = asicVersionProvider;
            _deviceVersionProvider = deviceVersionProvider;
            _asicAwareRegistrar = asicAwareRegistrar;
        }

        public void RegisterElements(IDebuggingContentCollector contentCollector)
        {
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetReportHeader, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetRequestPresence, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetRequestVersion, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetRequestDiagnostic, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetRequestDownloader, contentCollector);

            bool isAsic2 = _asicVersionProvider.GetElementAsicVersion().IsAsic2();

            _elementTypeProvider.GetElementType().MatchSome(elementType =>
            {
                _collectorRegistrar.AddToCollector(() => _diagnosticsProvider.GetOptions(elementType, isAsic2), contentCollector);
                _collectorRegistrar.AddToCollector(() => _diagnosticsProvider.GetListSize(elementType, isAsic2, _deviceVersionProvider.GetFirmwareVersion()), contentCollector);
            });

            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetTime, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetReadSchedule, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetSystemLog, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetNormalAuditEntities, contentCollector);
            _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetForeignAuditEntities, contentCollector);

            if (isAsic2)
            {
                _collectorRegistrar.AddToCollector(_diagnosticsProvider.GetMarking, contentCollector);
                _asicAwareRegistrar.RegisterAsic2Elements(contentCollector);
            }
        }
    }
}
