using CLIQAPI.Types.CommandProcessor;
using System.Collections.Generic;

namespace Interfaces.PDCommandProcessor
{
    /// <summary>
    /// Interface for the ClientCommandProcessor service.
    /// </summary>
    public interface IClientCommandProcessor
    {
        /// <summary>
        /// Processes the client commands.
        /// </summary>
        /// <param name="commandsToProcess"> The client commands to process. </param>
        List<CLIQAPIClientCommandProcessedResult> ProcessClientCommands(List<byte[]> commandsToProcess);
    }
}
