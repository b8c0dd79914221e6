/*
 * Turns protected-command replies into parsed results. Replies whose CommandResultCode is not zero
 * are dropped and the rest are grouped by index. Each group's command results are merged into one
 * CLIQAPIResponseCommand, and the parser turns each merged response into one T.
 */
#region

using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Replies.Diagnostics;
using Optional.Unsafe;

#endregion

namespace CLIQAPIBasicCommands.Diagnostics {
    public class BlockProtectedCommandsTranslator : IProtectedCommandsTranslator {
        private readonly ICliqApiResponseCommandFactory _cliqApiResponseCommandFactory;

        public BlockProtectedCommandsTranslator(ICliqApiResponseCommandFactory cliqApiResponseCommandFactory) {
            _cliqApiResponseCommandFactory = cliqApiResponseCommandFactory;
        }
        
        public IReadOnlyList<T> Translate<T>(IEnumerable<ProtectedCommandServerReply> protectedCommands, ICliqElementIndexedResponseParser<T> responseParser) {
            // GroupBy keeps keys in order of first appearance, so results follow reply order. A
            // reply with no Index falls into the group keyed by the index type's default value.
            return protectedCommands.Where(x => x.CommandResultCode == 0)
                .GroupBy(x => x.Index.ValueOrDefault())
                .Select(x => new {x.Key, Commands = x.ToList()})
                .Select(x => responseParser.Parse(x.Key, CreateResponseFromCompoundCommand(x.Commands)))
                .ToList();
        }
        
        private CLIQAPI.Utils.QueryAndResponse.CLIQAPIResponseCommand CreateResponseFromCompoundCommand(IReadOnlyList<ProtectedCommandServerReply> commands) {
            if (commands.Count == 1) {
                return _cliqApiResponseCommandFactory.Create(commands[0].CommandResult);
            }

            // The merged DTA is the first byte of the first reply's DTA followed by each later
            // reply's full DTA. For example, [a,b,c], [d,e] and [f] give [a,d,e,f].
            IEnumerable<byte> responseData = Enumerable.Empty<byte>();

            responseData = responseData.Concat(_cliqApiResponseCommandFactory.Create(commands[0].CommandResult).DTA.Take(1));

            for (int i = 1; i < commands.Count; ++i) {
                responseData = responseData.Concat(_cliqApiResponseCommandFactory.Create(commands[i].CommandResult).DTA);
            }

            return _cliqApiResponseCommandFactory.CreateFromData(responseData.ToArray());
        }
    }
}
