/*
 * Checks customer-defined custom commands and forwards them to the injected dispatcher. A command
 * must be at least 6 bytes, start with the custom query key and end with a matching checksum byte.
 * A checksum mismatch returns a locally built 6-byte error reply instead, and any exception
 * becomes a failed (null, -1, false) result. The flow matches the remote PD processor, but this
 * one uses a one-byte data length and a dispatcher that reports success as a bool and the code by
 * reference.
 */
using System;
using CLIQAPI.Types.CommandProcessor;
using CLIQAPI.Utils.General;
using CLIQAPIConstants;
using CLIQAPI.Constants;

namespace ClientCLIQAPIs
{
    public class ClientCLIQAPICustomCommandClientProcessor
    {
        /// <summary>
        /// Receives every command that passes the key, length and checksum checks.
        /// </summary>
        private IClientCLIQAPICustomCommandProcessorDispatcher _Dispatcher;

        /// <summary>
        /// Client processor for LocalPD custom commands which are customer defined <see cref="CLIQAPI.Types.CommandProcessor.CLIQAPICustomCommandDefinitions"/>.
        /// Custom commands distinguish from custom commands as command result has different strucure, is not used for command processing speed, connection have to be opened and closed by customer
        /// </summary>
        /// <param name="customCommandDispatcher">Command dispatcher provided by customer</param>
        public ClientCLIQAPICustomCommandClientProcessor(IClientCLIQAPICustomCommandProcessorDispatcher customCommandDispatcher)
        {
            _Dispatcher = customCommandDispatcher;
        }

        /// <summary>
        /// Process custome command client
        /// </summary>
        /// <param name="command">Custom command to process <see cref="CLIQAPI.Types.CommandProcessor.CLIQAPICustomCommandDefinitions"/></param>
        /// <returns>Result of custom command</returns>
        public CLIQAPIClientCommandProcessedResult ProcessClientCustomCommand(byte[] command)
        {
            // A non-custom command is thrown on purpose so it lands in the catch. An index error
            // from a data length that runs past the end of the array ends there too.
            try
            {
                if (!IsCustomCommand(command))
                {
                    throw new Exception();
                }

                // A bad checksum is reported as processed, with the error reply as the answer and
                // the wrong-checksum code, and is never dispatched.
                if (!CheckCKS(command))
                {
                    return new CLIQAPIClientCommandProcessedResult(this.GenerateWrongCKSCommandResultCommand(command), CLIQAPICustomCommandResults.CustomCommandResult_WrongCKS, true);
                }

                var commandAnswer = new byte[0];
                int result = 0;

                // The dispatcher sets the answer and the code by reference. A false return keeps
                // the code it set but drops the answer.
                if (!_Dispatcher.DispatchCustomCommand(ref commandAnswer, ref result, command))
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
        /// Checks only for null, a length of at least 6 and the first byte; the checksum is checked
        /// in ProcessClientCustomCommand.
        /// </summary>
        public bool IsCustomCommand(byte[] command)
        {
            if (command == null)
            {
                return false;
            }

            if (command.Length == 0)
            {
                return false;
            }

            if (command.Length < 6)
            {
                return false;
            }

            if (command[0] != CLIQAPICommunicationConstants.KCommunications_CustomQueryCommandKey) //byte[0] = 150
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The expected checksum is always the last byte of the array.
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
        /// Sums the five header bytes, then as many data bytes as the single length byte gives (0
        /// to 255). It returns the byte that makes the low byte of the total zero. Example: a total
        /// of 0x2A6 gives 0x2A6 % 0x100 = 0xA6, and 0x100 - 0xA6 = 0x5A. A total that is a multiple
        /// of 0x100 casts 0x100 to 0.
        /// </summary>
        private byte GetCommandCKS(byte[] command)
        {
            int sum = command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.ADDRESS] + 
                      command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.COMMAND] +
                      command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.PATH] +
                      command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.PATH_AFFILIATION] +
                      command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.DATA_LENGTH];

            if (command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.DATA_LENGTH] > 0)
            {
                //iterate bytes from 5 to 5 + DATA_LENGTH
                for (int i = 0; i < command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.DATA_LENGTH]; i++)
                {
                    sum += command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.DATA + i];
                }
            }
            return (byte)(0x100 - (sum % 0x100));
        }
 
        /// <summary>
        /// Builds the 6-byte reply for a bad checksum. It holds the response key, the path and path
        /// affiliation copied from the command, the CKS_FAIL code in the data length slot and a
        /// zero data byte. Byte 5 holds a checksum computed by GetCommandCKS over the reply itself.
        /// </summary>
        private byte[] GenerateWrongCKSCommandResultCommand(byte[] command)
        {
            var response = new byte[6];

            response[0] = CLIQAPICommunicationConstants.KCommunications_CustomResponseCommandKey;
            response[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommandResult.PATH] = command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.PATH];
            response[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommandResult.PATH_AFFILIATION] = command[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommand.PATH_AFFILIATION];
            response[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommandResult.DATA_LENGTH] = (byte)CLIQAPICustomCommandDefinitions.ResultOfCustomCommand.CKS_FAIL;
            response[(int)CLIQAPICustomCommandDefinitions.PDComCustomCommandResult.DATA] = 0x00;


            response[5] = GetCommandCKS(response);

            return response;
        }
    }
}
