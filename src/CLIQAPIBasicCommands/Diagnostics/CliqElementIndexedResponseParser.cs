/*
 * Wraps a delegate taking an index and a CLIQAPIResponseCommand as an
 * ICliqElementIndexedResponseParser<T>; Parse passes both arguments through unchanged, so the
 * delegate decides what the index means.
 */
using System;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics;

public class CliqElementIndexedResponseParser<T> : ICliqElementIndexedResponseParser<T>
{
    private readonly Func<int, CLIQAPIResponseCommand, T> _parseCommand;

    public CliqElementIndexedResponseParser(Func<int, CLIQAPIResponseCommand, T> parseCommand)
    {
        _parseCommand = parseCommand;
    }

    public T Parse(int index, CLIQAPIResponseCommand responseCommand)
    {
        return _parseCommand.Invoke(index, responseCommand);
    }
}
