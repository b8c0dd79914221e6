using System.Collections.Generic;
using CLIQAPI.Types.CommandProcessor;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Messages.Special;
using OnlineSOs.Misc;

namespace OnlineSOUtils
{
    /// <summary>
    /// Builds the message that answers one step of a server-led multicommand operation: the
    /// results of the commands the client ran, or the data (a PIN) the server asked for.
    /// </summary>
    public static class MulticommandServerGenerator
    {
        public static MulticommandServerMessage GenerateMulticommandServerMessage(ProtectedString accessToken,
            string id, MulticommandOperation operation, List<CLIQAPIClientCommandProcessedResult> commandResults,
            byte status, AACompanyCodeSO aaCompanyCode)
        {
            return GenerateMulticommandServerMessage(accessToken, id, operation, commandResults, status, null, aaCompanyCode);
        }

        /// <summary>
        /// The command results go in the order given, one response, result and executed flag each.
        /// No results (null) sends empty lists, and no data sends an empty array.
        /// </summary>
        public static MulticommandServerMessage GenerateMulticommandServerMessage(ProtectedString accessToken,
            string id, MulticommandOperation operation, List<CLIQAPIClientCommandProcessedResult> commandResults,
            byte status, byte[] data = null, AACompanyCodeSO aaCompanyCode = AACompanyCodeSO.Unknown)
        {
            var message = new MulticommandServerMessage
            {
                AccessToken = accessToken?.GetData(),
                ID = id,
                Operation = operation,
                Status = status,
                Data = data ?? new byte[0],
                AACompanyCode = aaCompanyCode
            };

            if (commandResults != null)
            {
                foreach (var result in commandResults)
                {
                    message.CommandResponses.Add(result.Response);
                    message.CommandResults.Add(result.Result);
                    message.CommandsExecuted.Add(result.Executed);
                }
            }

            return message;
        }
    }
}
