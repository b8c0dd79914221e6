/*
 * Builds CLIQAPIResponseCommand objects. Create parses a raw reply and uses the parameterless
 * constructor for an empty array, while CreateFromData only assigns already-merged bytes to DTA.
 */
#region

using System.Linq;
using CLIQAPI.Utils.QueryAndResponse;

#endregion

namespace CLIQAPIBasicCommands.Diagnostics {
    public class CliqApiResponseCommandFactory : ICliqApiResponseCommandFactory {
        public CLIQAPIResponseCommand Create(byte[] command) {
            if (!command.Any()) {
                return new CLIQAPIResponseCommand();
            }

            return new CLIQAPIResponseCommand(command);
        }

        public CLIQAPIResponseCommand CreateFromData(byte[] command) => new CLIQAPIResponseCommand() { DTA = command };
    }
}
