using System.Collections.Generic;
using OnlineSOs.Replies.Diagnostics;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// Tool for translating <see cref="OnlineSOs.Replies.Diagnostics.ProtectedCommandServerReply"/> collection to a 
    /// sequence of <code>T</code> readonly list.
    /// </summary>
    public interface IProtectedCommandsTranslator
    {
        /// <summary>
        /// Translates the specified <see cref="OnlineSOs.Replies.Diagnostics.ProtectedCommandServerReply" /> enumerable collection to a readonly list.
        /// </summary>
        /// <typeparam name="T">List type.</typeparam>
        /// <param name="protectedCommands"><see cref="OnlineSOs.Replies.Diagnostics.ProtectedCommandServerReply" /> .</param>
        /// <param name="responseParser">Parser for each protected command server replay.</param>
        /// <returns>Translated <see cref="IReadOnlyList{T}"/>. </returns>
        /// <exception cref="System.NullReferenceException">Thrown when protected commands collection or response parser objects are null.</exception>
        IReadOnlyList<T> Translate<T>(IEnumerable<ProtectedCommandServerReply> protectedCommands, ICliqElementIndexedResponseParser<T> responseParser);

    }
}
