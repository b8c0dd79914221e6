/*
 * Abstracts turning a byte array into a CLIQAPIResponseCommand, through Create or CreateFromData.
 */
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICliqApiResponseCommandFactory
    {
        CLIQAPIResponseCommand Create(byte[] command);

        CLIQAPIResponseCommand CreateFromData(byte[] command);
    }
}
