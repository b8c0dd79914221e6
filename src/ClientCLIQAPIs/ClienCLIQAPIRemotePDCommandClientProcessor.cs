/*
 * Validates remote PD commands and forwards them to the injected dispatcher. A command must carry
 * the remote query key in its first byte, be at least 8 bytes long and end with a matching
 * checksum byte. A checksum mismatch produces a locally built 8-byte error reply instead of a
 * dispatch. Any exception along the way becomes a failed result rather than being thrown.
 */
using System;
using CLIQAPI.Types.CommandProcessor;
using CLIQAPI.Utils.General;
using CLIQAPIConstants;
using CLIQAPI.Constants;

namespace ClientCLIQAPIs
{
    public class ClienCLIQAPIRemotePDCommandClientProcessor
    {
        /// <summary>
        /// Supplied by the caller; receives every command that passes the key, length and checksum
        /// checks.
        /// </summary>
        private IClientCLIQAPIRemotePDCommandProcessorDispatcher _Dispatcher;

        public ClienCLIQAPIRemotePDCommandClientProcessor(IClientCLIQAPIRemotePDCommandProcessorDispatcher dispatcher)
        {
            _Dispatcher = dispatcher;
        }

        public CLIQAPIClientCommandProcessedResult ProcessClientRemotePDCommand(byte[] command)
        {
            // Results are built as (answer, result code, processed flag). A dispatched command
            // gives processed true. Anything thrown here ends in the catch as (null, -1, false),
            // including the deliberate throw for a non-remote command or an index error from a
            // data length larger than the array.
            try
            {
                if (!IsRemotePDCommand(command))
                {
                    throw new Exception();
                }

                // A bad checksum is still reported as processed, with the error reply bytes as the
                // answer and the wrong-checksum result code, so the dispatcher never sees it.
                if (!CheckCKS(command))
                {
                    return new CLIQAPIClientCommandProcessedResult(this.GenerateWrongCKSCommandResultCommand(command), CLIQAPIRemotePDCommandResults.RemotePDCommandResult_WrongCKS, true);
                }

                var commandAnswer = new byte[0];
                int result = 0;

                // The dispatcher fills commandAnswer by reference and returns a byte code, where
                // zero means success.
                result = _Dispatcher.DispatchRemotePDCommand(ref commandAnswer, command);

                // On a non-zero code the answer is dropped and only the code is passed back.
                if (result != 0)
                {
                    return new CLIQAPIClientCommandProcessedResult(null, result, true);
                }

                return new CLIQAPIClientCommandProcessedResult(commandAnswer, result, true);
            }
            catch (Exception)
            {
                return new CLIQAPIClientCommandProcessedResult(null, -1, false);
            }
        }


        /// <summary>
        /// Only the length and the first byte are checked here; the checksum is checked later in
        /// ProcessClientRemotePDCommand. Null, empty and arrays under 8 bytes are rejected before
        /// any indexing.
        /// </summary>
        public bool IsRemotePDCommand(byte[] command)
        {
            if (command == null)
            {
                return false;
            }

            if (command.Length == 0)
            {
                return false;
            }

            if (command.Length < 8)
            {
                return false;
            }

            if (command[0] != CLIQAPICommunicationConstants.KCommunications_RemotePDQueryCommandKey) //byte[0] = 144
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The expected checksum is always taken from the final byte of the array, wherever the
        /// data ends.
        /// </summary>
        private bool CheckCKS(byte[] command)
        {
            if (this.GetCommandCKS(command) != command[command.Length - 1])
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the seven header bytes and the data bytes as ints, then returns the byte that
        /// brings the low byte of the total to zero. Example: a total of 0x1F3 gives 0x1F3 % 0x100
        /// = 0xF3, and 0x100 - 0xF3 = 0x0D. A total that is a multiple of 0x100 gives 0x100, which
        /// the byte cast turns into 0.
        /// </summary>
        private byte GetCommandCKS(byte[] command)
        {
            int sum = command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.ADDRESS] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.COMMAND] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.PD_PORT] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA_LENGTH0] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA_LENGTH1] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA_LENGTH2] +
                      command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA_LENGTH3];

            // The four length bytes are read with BitConverter, so they are taken in the machine's
            // byte order. A zero or negative length skips the data loop.
            int dataLength = BitConverter.ToInt32(command, (int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA_LENGTH0);

            if (dataLength > 0)
            {
                //iterate bytes from 7 to 7 + dataLength
                for (int i = 0; i < dataLength; i++)
                {
                    sum += command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.DATA + i];
                }
            }
            return (byte)(0x100 - (sum % 0x100));
        }

        /// <summary>
        /// Builds the reply for a bad checksum. It holds the response key, the PD port copied from
        /// the command, result byte 1 and a zero data length. Its checksum comes from GetCommandCKS
        /// run over the reply itself, where the zero length means no data bytes are added.
        /// </summary>
        private byte[] GenerateWrongCKSCommandResultCommand(byte[] command)
        {
            var response = new byte[8];

            response[0] = CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey;
            response[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommandResult.PD_PORT] = command[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommand.PD_PORT];
            response[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommandResult.RESULT] = 1;
            CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(0), 0, ref response, (int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommandResult.DATA_LENGTH0, 4);
            response[(int)CLIQAPIRemotePDCommandDefinition.PDComCustomCommandResult.CKS] = GetCommandCKS(response);

            return response;
        }
    }
}
