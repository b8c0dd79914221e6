using System;
using OnlineSOs.Replies.Special;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The result of a processed multicommand reply: a code other than 0 raises the operation's
    /// own exception.
    /// </summary>
    internal static class MulticommandReplyResult
    {
        public static MulticommandServerReply Checked(MulticommandServerReply reply, Func<Exception> error)
        {
            if (reply.ResultCode != 0)
                throw error();
            return reply;
        }
    }
}
