/*
 * Wraps a delegate that turns one CLIQAPIResponseCommand into a T as an
 * ICliqElementGeneralResponseParser<T>, so any matching method group can serve as a parser.
 */
using System;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics;

public class CliqElementGeneralResponseParser<T> : ICliqElementGeneralResponseParser<T>
{
    private readonly Func<CLIQAPIResponseCommand, T> _parseCommand;

    public CliqElementGeneralResponseParser(Func<CLIQAPIResponseCommand, T> parseCommand)
    {
        _parseCommand = parseCommand;
    }

    public T Parse(CLIQAPIResponseCommand responseCommand)
    {
        return _parseCommand.Invoke(responseCommand);
    }
}
