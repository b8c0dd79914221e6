/*
 * Turns server replies to protected commands into parsed results. Replies with a nonzero result
 * code are dropped, and each remaining reply becomes a CLIQAPIResponseCommand that is parsed
 * together with its index.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Replies.Diagnostics;
using Optional.Unsafe;

namespace CLIQAPIBasicCommands.Diagnostics;

public class ProtectedCommandsTranslator : IProtectedCommandsTranslator
{
    private readonly ICliqApiResponseCommandFactory _cliqApiResponseCommandFactory;

    public ProtectedCommandsTranslator(ICliqApiResponseCommandFactory cliqApiResponseCommandFactory)
    {
        _cliqApiResponseCommandFactory = cliqApiResponseCommandFactory;
    }

    public IReadOnlyList<T> Translate<T>(IEnumerable<ProtectedCommandServerReply> protectedCommands,
        ICliqElementIndexedResponseParser<T> responseParser)
    {
        return protectedCommands
            .Where(x => x.CommandResultCode == 0)
            .Select(x => responseParser.Parse(x.Index.ValueOrDefault(), _cliqApiResponseCommandFactory.Create(x.CommandResult))).ToList();
    }
}
