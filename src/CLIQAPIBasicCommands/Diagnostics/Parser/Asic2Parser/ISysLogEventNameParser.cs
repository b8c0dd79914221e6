using IxteTor;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
    /// <summary>
    /// Maps a system log event code to a readable name.
    /// </summary>
    public interface ISysLogEventNameParser
    {
        /// <exception cref="UnknownEventCodeException">Thrown when provided event code is unknown to the parser instance.</exception>
        string GetEventCodeName(byte sysLogEventCode);
    }
}
