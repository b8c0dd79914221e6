using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// A parser for a multiple response.
    /// </summary>
    /// <typeparam name="T">Parse result type.</typeparam>
    public interface ICliqElementIndexedResponseParser<out T>
    {
        /// <summary>
        /// Parses the specified response command.
        /// </summary>
        /// <param name="index">Protected command index.</param>
        /// <param name="responseCommand">Response command.</param>
        /// <returns>Parsed response entity.</returns>
        T Parse(int index, CLIQAPIResponseCommand responseCommand);
    }
}
