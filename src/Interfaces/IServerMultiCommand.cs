/*
 * Declares a command that runs synchronously and returns an optional multicommand server reply.
 */
using OnlineSOs.Replies.Special;
using Optional;

namespace Interfaces
{
    public interface IServerMultiCommand
    {
        Option<MulticommandServerReply> Execute();
    }
}
