/*
 * Runs the client side of a multi-step server operation. It keeps exchanging messages with the
 * server until a reply reports Done, and returns that last reply. On each round it first shows an
 * error dialog for certain result codes. The reply's result code then picks one of three actions:
 * prompt for the key PIN, prompt for the system PIN code (second overload only), or run the
 * server's commands through the client command processor and send back their results. Each answer
 * from the server replaces the current reply, so the server alone decides when the loop ends.
 * Command and response frames are logged in hex at verbose level.
 */
using System;
using System.Collections.Generic;
using Interfaces.PDCommandProcessor;
using OnlineSOUtils.Conversions;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Messages.Special;
using OnlineSOs.Misc;
using OnlineSOs.Replies.Special;
using CLIQAPI.Types.CommandProcessor;
using OnlineSOUtils;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Dialogs;
using Interfaces.Services;
using Interfaces.Utils;

namespace TransceiverUtils.Multicommands
{
    public class ClientMulticommandProcessor
    {
        /// <summary>
        /// Used only to insert AuthenticationKey into the error texts shown for result codes 5 and
        /// 6.
        /// </summary>
        private IProgramDependentStrings _programDependentStrings;

        public ClientMulticommandProcessor(IProgramDependentStrings programDependentStrings)
        {
            _programDependentStrings = programDependentStrings;
        }

        /// <summary>
        /// Handles only the key PIN prompt. Result codes 7, 8 and 9 fall through to the command
        /// branch here. There is no round limit, so the loop runs until the server sets Done.
        /// logger and messageDialogManager may be null; client, clientCommandProcessor and
        /// pinpukShowingManager are used without checks and must be non-null whenever their branch
        /// is reached.
        /// </summary>
        public MulticommandServerReply ProcessClientCommands(ProtectedString accessToken
            , IMulticommandResultsServiceClient client
            , IClientCommandProcessor clientCommandProcessor
            , IPINPUKShowingManager pinpukShowingManager
            , IMessageDialog messageDialogManager
            , ILoggerService logger
            , MulticommandServerReply serverReply, AACompanyCodeSO aaCompanyCode = AACompanyCodeSO.Unknown)
        {
            while(!serverReply.Done)
            {
                // The dialog is shown before branching. For code 5, the invalid-PIN error appears
                // and then IsRequiredToAskPIN also returns true, so the user sees the error and is
                // prompted again in the same round.
                ShowMessageIfNeeded(serverReply, messageDialogManager);
                if (IsRequiredToAskPIN(serverReply))
                {
                    if (logger != null) logger.LogInfo("The Server requires the Token Key PIN to authenticate");

                    // If ShowKeyPINCard returns null, pinBytes stays null and the message is still
                    // sent, so the server gets to decide what a missing PIN means.
                    ProtectedString pin = pinpukShowingManager.ShowKeyPINCard();
                    byte[] pinBytes = null;
                    if (pin != null)
                        pinBytes = pin.GetASCIIBytes();

                    // Command results are null because this round carries only the PIN. ID,
                    // Operation and Status are echoed back from the reply so the server can match
                    // the answer to its operation.
                    MulticommandServerMessage serverMessage = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                        accessToken,
                        serverReply.ID,
                        serverReply.Operation,
                        null,
                        serverReply.Status,
                        pinBytes, aaCompanyCode);

                    serverReply = client.SendMulticommandResults(serverMessage);
                }
                else
                {
                    // Stays null when the reply has no commands. A message is still sent in that
                    // case, so a reply with no commands and Done false still advances the
                    // exchange.
                    List<CLIQAPIClientCommandProcessedResult> commandResults = null;
                    if (logger != null) logger.LogInfo(string.Format("The Operation {0} is not completed yet", serverReply.ID));
                    if (serverReply.Commands != null && serverReply.Commands.Count > 0)
                    {
                        if (logger != null) logger.LogInfo("There are " + serverReply.Commands.Count.ToString() + " commands to process by the client");
                        if (logger != null) logger.LogInfo(string.Format("Processing commands of the operation {0}", serverReply.ID));
                        // The results list must hold at least one entry per command, in the same
                        // order, because the logging loop below reads commandResults[i] for each
                        // command index.
                        commandResults = clientCommandProcessor.ProcessClientCommands(serverReply.Commands);
                        for (int i = 0; i < serverReply.Commands.Count; i++)
                        {
                            LogCommand(serverReply.Commands[i], logger);
                            LogResponse(commandResults[i].Response, logger);
                        }
                        if (logger != null) logger.LogInfo("Commands processed");
                    }

                    //Send the command results to the server
                    if (logger != null) logger.LogInfo("Send the command results to the server");
                    MulticommandServerMessage serverMessage = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                        accessToken,
                        serverReply.ID,
                        serverReply.Operation,
                        commandResults,
                        serverReply.Status, aaCompanyCode);
                    serverReply = client.SendMulticommandResults(serverMessage);
                }
            }

            return serverReply;
        }

        /// <summary>
        /// Checks the key-PIN codes (1, 3, 5) first, then the PIN-code codes (7, 8, 9), and only
        /// then processes commands. pinCodeShowingManager must be non-null whenever code 7, 8 or 9
        /// arrives.
        /// </summary>
        public MulticommandServerReply ProcessClientCommands(ProtectedString accessToken
            , IMulticommandResultsServiceClient client
            , IClientCommandProcessor clientCommandProcessor
            , IPINPUKShowingManager pinpukShowingManager
            , IPINCodeShowingManager pinCodeShowingManager
            , IMessageDialog messageDialogManager
            , ILoggerService logger
            , MulticommandServerReply serverReply, AACompanyCodeSO aaCompanyCode = AACompanyCodeSO.Unknown)
        {
            while (!serverReply.Done)
            {
                ShowMessageIfNeeded(serverReply, messageDialogManager);
                if (IsRequiredToAskPIN(serverReply))
                {
                    if (logger != null) logger.LogInfo("The Server requires the Token Key PIN to authenticate");

                    ProtectedString pin = pinpukShowingManager.ShowKeyPINCard();
                    byte[] pinBytes = null;
                    if (pin != null)
                        pinBytes = pin.GetASCIIBytes();

                    MulticommandServerMessage serverMessage = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                        accessToken,
                        serverReply.ID,
                        serverReply.Operation,
                        null,
                        serverReply.Status,
                        pinBytes, aaCompanyCode);
                    serverReply = client.SendMulticommandResults(serverMessage);
                }
                else
                {
                    if (logger != null) logger.LogInfo("serverReply.ResultCode " + serverReply.ResultCode);
                    if (IsRequiredToAskPINCode(serverReply))
                    {
                        if (logger != null) logger.LogInfo("The Server requires the PIN Code to authenticate");
                        if (logger != null) logger.LogInfo("Show PINCodeCard");

                        // Same null handling as the key PIN: if no PIN code is returned, the
                        // message is sent with null PIN bytes.
                        ProtectedString pin = pinCodeShowingManager.ShowSystemPINCodeCard();
                        byte[] pinBytes = null;
                        if (pin != null)
                            pinBytes = pin.GetASCIIBytes();

                        MulticommandServerMessage serverMessage = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                            accessToken,
                            serverReply.ID,
                            serverReply.Operation,
                            null,
                            serverReply.Status,
                            pinBytes, aaCompanyCode);
                        serverReply = client.SendMulticommandResults(serverMessage);
                    }
                    else
                    {
                        List<CLIQAPIClientCommandProcessedResult> commandResults = null;
                        if (logger != null) logger.LogInfo(string.Format("The Operation {0} is not completed yet", serverReply.ID));
                        if (serverReply.Commands != null && serverReply.Commands.Count > 0)
                        {
                            if (logger != null) logger.LogInfo("There are " + serverReply.Commands.Count.ToString() + " commands to process by the client");
                            if (logger != null) logger.LogInfo(string.Format("Processing commands of the operation {0}", serverReply.ID));
                            commandResults = clientCommandProcessor.ProcessClientCommands(serverReply.Commands);
                            for (int i = 0; i < serverReply.Commands.Count; i++)
                            {
                                LogCommand(serverReply.Commands[i], logger);
                                LogResponse(commandResults[i].Response, logger);
                            }

                            if (logger != null) logger.LogInfo("Commands processed");
                        }

                        //Send the command results to the server
                        if (logger != null) logger.LogInfo("Send the command results to the server");
                        // Like every other message built here, this one passes aaCompanyCode.
                        MulticommandServerMessage serverMessage = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                            accessToken,
                            serverReply.ID,
                            serverReply.Operation,
                            commandResults,
                            serverReply.Status, aaCompanyCode);
                        serverReply = client.SendMulticommandResults(serverMessage);
                    }
                }
            }

            return serverReply;
        }

        /// <summary>
        /// Result codes 1, 3 and 5 ask for the key PIN. Codes 3 and 5 also get an error dialog
        /// first. Codes 4 and 6 show PUK errors but are in neither set, so they go on to command
        /// processing.
        /// </summary>
        public bool IsRequiredToAskPIN(MulticommandServerReply serverReply)
        {
            switch (serverReply.ResultCode)
            {
                case 1:
                case 3:
                case 5:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Result codes 7, 8 and 9 ask for the PIN code. Code 7 prompts without an error dialog;
        /// codes 8 and 9 show one first.
        /// </summary>
        public bool IsRequiredToAskPINCode(MulticommandServerReply serverReply)
        {
            switch (serverReply.ResultCode)
            {
                case 7:
                case 8:
                case 9:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A null dialog disables all messages. Only codes 3, 4, 5, 6, 8 and 9 produce an error,
        /// and codes 3 and 8 share the same PIN-length text.
        /// </summary>
        private void ShowMessageIfNeeded(MulticommandServerReply serverReply, IMessageDialog messageDialog)
        {
            if (messageDialog == null)
                return;

            switch (serverReply.ResultCode)
            {
                case 3:
                    messageDialog.ShowError(Strings.StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException);
                    break;
                case 5:
                    messageDialog.ShowError(string.Format(Strings.StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPINNotValidException, _programDependentStrings.AuthenticationKey));
                    break;
                case 4:
                    messageDialog.ShowError("PUK Length is not valid");
                    break;
                case 6:
                    messageDialog.ShowError(string.Format(Strings.StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPUKNotValidException, _programDependentStrings.AuthenticationKey));
                    break;
                case 8:
                    messageDialog.ShowError(Strings.StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException);
                    break;
                case 9:
                    messageDialog.ShowError(Strings.StringHelper.StringGroups.StringGroup_PINCodeCard.PinNotValid);
                    break;
                case 7:
                default:
                    break;
            }
        }

        private void LogCommand(byte[] command, ILoggerService logger)
        {
            if (logger == null)
                return;

            if (command == null)
                return;

            // Frame layout: bytes 0–3 are the labelled header, byte 4 is the data length N, bytes
            // 5 to 4+N are the data, and byte 5+N is the checksum. For example, N = 3 copies bytes
            // 5–7 and reads the checksum at byte 8, so the frame must hold at least 9 bytes or
            // Array.Copy and the index access throw.
            byte[] data = new byte[command[4]];
            Array.Copy(command, 5, data, 0, data.Length);

            string message = "Sent:       KEY: " + ByteToHex(command[0])
                + "   ADR: " + ByteToHex(command[1])
                + "   SRC: " + ByteToHex(command[2])
                + "   CMD: " + ByteToHex(command[3])
                + "   SLN: " + ByteToHex(command[4]);
            message += "   DTA: " + BytesToHex(data)
                + "   CKS: " + ByteToHex(command[5 + data.Length]);

            logger.LogVerbose(message);
        }

        /// <summary>
        /// Reads the same layout as LogCommand, except that byte 3 is labelled ACK. The same length
        /// rule applies: byte 4 gives N, and the frame needs at least 6+N bytes.
        /// </summary>
        private void LogResponse(byte[] response, ILoggerService logger)
        {
            if (logger == null)
                return;

            if (response == null)
                return;

            byte[] data = new byte[response[4]];
            Array.Copy(response, 5, data, 0, data.Length);

            string message = "Received:   KEY: " + ByteToHex(response[0])
                + "   ADR: " + ByteToHex(response[1])
                + "   SRC: " + ByteToHex(response[2])
                + "   ACK: " + ByteToHex(response[3])
                + "   SLN: " + ByteToHex(response[4]);
            message += "   DTA: " + BytesToHex(data)
                + "   CKS: " + ByteToHex(response[5 + data.Length]);

            logger.LogVerbose(message);
        }

        private static string ByteToHex(byte data)
        {
            // "X" drops leading zeros, so padding keeps two digits: 0x0A gives "A", which becomes
            // "0A", while 0xFF stays "FF".
            return data.ToString("X").PadLeft(2, '0');
        }

        private static string BytesToHex(byte[] data)
        {
            // BitConverter.ToString yields text like "0A-FF-01", which becomes "0A FF 01". An
            // empty data array gives an empty string.
            return BitConverter.ToString(data).Replace("-", " ");
        }
    }
}
