/*
 * Builds, for one CLIQ port, a report creator or one of several diagnostics helpers, all wired to
 * the same injected command factory, device, transceiver dispatcher, parsers, exceptions handler
 * and formatter. Create picks a registrar composition by port, and each composition starts from
 * CreateCollectorRegistrarFactory, which makes new diagnostics providers. Each provider gets its
 * own CliqCommandsExecutor, but every executor shares the one translator factory made in the
 * constructor. The three explicit interface Create methods expose the element diagnostics
 * provider, directly or wrapped, and build a new one on every call.
 */
using System;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser;
using Interfaces.Communication.TransceiverDispatchers;

namespace Actions.DiagnosticsReport
{
    public class CliqElementReportCreatorFactory : IElementCollectorFactory, IDebuggableElementTypeProviderFactory, ICliqElementDiagnosticsProviderFactory, IAsicVersionProviderFactory
    {
        private readonly ICliqCommandFactory _commandFactory;
        private readonly ICliqDevice _cliqDevice;
        private readonly IDiagnosticsTransceiverDispatcher _diagnosticsTransceiver;
        private readonly IRequestResponseParser _requestResponseParser;
        private readonly IReadResponseParser _readResponseParser;
        private readonly IAsic2ResponseParser _asic2ResponseParser;
        private readonly ICliqElementActionExceptionsHandler _exceptionsHandler;
        private readonly IFormatter _formatter;
        private readonly IProtectedCommandsTranslatorFactory _protectedCommandsTranslatorFactory;

        public CliqElementReportCreatorFactory(ICliqCommandFactory commandFactory, ICliqDevice cliqDevice,
            IDiagnosticsTransceiverDispatcher diagnosticsTransceiver, IRequestResponseParser requestResponseParser,
            IReadResponseParser readResponseParser, IAsic2ResponseParser asic2ResponseParser,
            ICliqElementActionExceptionsHandler exceptionsHandler,
            IFormatter formatter)
        {
            _commandFactory = commandFactory;
            _cliqDevice = cliqDevice;
            _diagnosticsTransceiver = diagnosticsTransceiver;
            _requestResponseParser = requestResponseParser;
            _readResponseParser = readResponseParser;
            _asic2ResponseParser = asic2ResponseParser;
            _exceptionsHandler = exceptionsHandler;
            _formatter = formatter;
            // Made here rather than injected, so every executor built by this instance shares this
            // one translator factory.
            _protectedCommandsTranslatorFactory = new ProtectedCommandsTranslatorFactory();
        }

        /// <summary>
        /// Port picks the report shape: FRONTEND gives the system-key report, BACKEND1 the key
        /// report, BACKEND2 the cylinders report, and any other value throws ArgumentException.
        /// </summary>
        public ICliqElementReportCreator Create(CLIQAPIPDPort cliqPort)
        {
            switch (cliqPort)
            {
                case CLIQAPIPDPort.FRONTEND_PDPORT:
                    return CreateSystemKeyReportCreator(cliqPort);
                case CLIQAPIPDPort.BACKEND1_PDPORT:
                    return CreateKeyReportCreator(cliqPort);
                case CLIQAPIPDPort.BACKEND2_PDPORT:
                    return CreateCylindersReportCreator(cliqPort);
                default:
                    throw new ArgumentException("cliqPort");
            }
        }

        /// <summary>
        /// The system-key report registers only the common key entries.
        /// </summary>
        private ICliqElementReportCreator CreateSystemKeyReportCreator(CLIQAPIPDPort cliqPort)
        {
            var registrarFactory = CreateCollectorRegistrarFactory(cliqPort);
            return new ElementReportCreator(new DebuggingContentCollectorFactory(_formatter),
                registrarFactory.CreateCliqElementCollector(registrarFactory.CreateCommonKeysCollector()));
        }
        /// <summary>
        /// AsicAwareRegistrarCollection joins the common key collector and the key-specific
        /// collector, so the key report holds both sets of entries.
        /// </summary>
        private ICliqElementReportCreator CreateKeyReportCreator(CLIQAPIPDPort cliqPort)
        {
            var registrarFactory = CreateCollectorRegistrarFactory(cliqPort);
            return new ElementReportCreator(new DebuggingContentCollectorFactory(_formatter),
                registrarFactory.CreateCliqElementCollector(new AsicAwareRegistrarCollection(
                    registrarFactory.CreateCommonKeysCollector(), registrarFactory.CreateKeyCollector())));
        }
        /// <summary>
        /// The cylinders report uses only the cylinder collector and no common key entries.
        /// </summary>
        private ICliqElementReportCreator CreateCylindersReportCreator(CLIQAPIPDPort cliqPort)
        {
            var registrarFactory = CreateCollectorRegistrarFactory(cliqPort);
            return new ElementReportCreator(new DebuggingContentCollectorFactory(_formatter), registrarFactory.CreateCliqElementCollector(registrarFactory.CreateCylinderCollector()));
        }

        /// <summary>
        /// Each call builds two new providers, each with its own executor, plus a new
        /// CliqActionRegistrar around the shared exceptions handler, so creators never share
        /// provider or registrar instances.
        /// </summary>
        private CollectorRegistrarFactory CreateCollectorRegistrarFactory(CLIQAPIPDPort cliqPort)
        {
            var cliqElementDiagnosticsProvider = CreateCliqElementDiagnosticsProvider(cliqPort);
            var keysDiagnosticsProvider = CreateKeysDiagnosticsProvider(cliqPort);

            return new CollectorRegistrarFactory(cliqElementDiagnosticsProvider, keysDiagnosticsProvider, new CliqActionRegistrar(_exceptionsHandler));
        }

        private IKeysDiagnosticsProvider CreateKeysDiagnosticsProvider(CLIQAPIPDPort cliqPort)
        {
            return new KeysDiagnosticsProvider(_commandFactory, _readResponseParser,
                new CliqCommandsExecutor(_cliqDevice, _diagnosticsTransceiver, _protectedCommandsTranslatorFactory), cliqPort);
        }

        private CliqElementDiagnosticsProvider CreateCliqElementDiagnosticsProvider(CLIQAPIPDPort cliqPort)
        {
            return new CliqElementDiagnosticsProvider(_commandFactory, _requestResponseParser, _readResponseParser,
                _asic2ResponseParser,
                new CliqCommandsExecutor(_cliqDevice, _diagnosticsTransceiver, _protectedCommandsTranslatorFactory),
                cliqPort);
        }

        /// <summary>
        /// Explicit implementation: callers reach it only through the interface, and each call
        /// wraps a newly built diagnostics provider for the given port.
        /// </summary>
        IDebuggableElementTypeProvider IDebuggableElementTypeProviderFactory.Create(CLIQAPIPDPort port)
        {
            return new DebuggableElementTypeProvider(CreateCliqElementDiagnosticsProvider(port));
        }

        ICliqElementDiagnosticsProvider ICliqElementDiagnosticsProviderFactory.Create(CLIQAPIPDPort port)
        {
            return CreateCliqElementDiagnosticsProvider(port);
        }

        /// <summary>
        /// Wraps a new diagnostics provider, so each version query goes through a provider created
        /// for that port alone.
        /// </summary>
        IAsicVersionProvider IAsicVersionProviderFactory.Create(CLIQAPIPDPort port)
        {
            return new AsicVersionProvider(CreateCliqElementDiagnosticsProvider(port));
        }
    }
}
