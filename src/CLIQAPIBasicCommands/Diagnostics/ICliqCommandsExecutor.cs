/*
 * Runs a built command and parses its response: a plain query gives one value through a general
 * parser, while a protected command gives a read-only list through an indexed parser.
 */
using System.Collections.Generic;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICliqCommandsExecutor
    {
        /// <summary>
        /// The parser's type argument fixes the return type, so one executor serves every
        /// single-value read.
        /// </summary>
        T Execute<T>(CLIQAPIQueryCommand command, ICliqElementGeneralResponseParser<T> responseParser);

        IReadOnlyList<T> Execute<T>(
            ProtectedCommandDto protectedCommand,
            ICliqElementIndexedResponseParser<T> responseParser);
    }
}
