using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// A parser for a single response.
    /// </summary>
    /// <typeparam name="T">Parse result type.</typeparam>
    public interface ICliqElementGeneralResponseParser<out T>
    {
        /// <summary>
        /// Parses the specified response command.
        /// </summary>
        /// <param name="responseCommand">Response command.</param>
        /// <returns>Parsed response entity.</returns>
        T Parse(CLIQAPIResponseCommand responseCommand);
    }
}
