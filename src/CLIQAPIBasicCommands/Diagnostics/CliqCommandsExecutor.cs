/*
 * Runs CLIQ commands by two routes and hands the raw replies to parsers supplied by the caller.
 * Plain query commands go through ICliqDevice, and the single response is parsed into one value.
 * Protected commands go through the diagnostics transceiver dispatcher. A translator chosen by the
 * command code turns the returned sub-results into a list, but only after every sub-result passes
 * the result-code check.
 */
using System.Collections.Generic;
using System.Linq;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using CustomExceptions.General.Others;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Replies.Diagnostics;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public class CliqCommandsExecutor : ICliqCommandsExecutor
    {
        private readonly ICliqDevice _cliqDevice;
        private readonly IDiagnosticsTransceiverDispatcher _diagnosticsTransceiver;
        private readonly IProtectedCommandsTranslatorFactory _translatorFactory;


        public CliqCommandsExecutor(ICliqDevice cliqDevice,
            IDiagnosticsTransceiverDispatcher diagnosticsTransceiver,
            IProtectedCommandsTranslatorFactory translatorFactory)
        {
            _cliqDevice = cliqDevice;
            _diagnosticsTransceiver = diagnosticsTransceiver;
            _translatorFactory = translatorFactory;
        }

        public T Execute<T>(CLIQAPIQueryCommand command, ICliqElementGeneralResponseParser<T> responseParser)
        {
            var response = _cliqDevice.SendCommand(command);
            return responseParser.Parse(response);
        }

        public IReadOnlyList<T> Execute<T>(ProtectedCommandDto protectedCommand,
            ICliqElementIndexedResponseParser<T> responseParser)
        {
            var response = _diagnosticsTransceiver.ExecuteProtectedCommand(protectedCommand);

            // Result codes 0x00, 0x2742 and 0x2745 are accepted. The first sub-result with any
            // other code aborts the whole call, so no partial list is returned.
            var failedCommand = response.ProtectedCommands.FirstOrDefault(x => IsFailedOperation(x.CommandResultCode));
            if (failedCommand != null)
                throw new ExecuteProtectedCommandException(protectedCommand.CommandCode, failedCommand.CommandResultCode);

            // A new translator is created on each call from the command code rather than kept.
            return _translatorFactory.Create<T>(protectedCommand.CommandCode)
                .Translate<T>(response.ProtectedCommands, responseParser);
        }

        private static bool IsFailedOperation(int resultCode)
        {
            return resultCode != 0x00 &&
                   resultCode != 0x2742 &&
                   resultCode != 0x2745;
        }
    }
}
