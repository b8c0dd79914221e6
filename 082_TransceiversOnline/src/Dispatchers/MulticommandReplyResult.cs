using OnlineErrorManager;
using OnlineSOs.Replies.Special;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The result of a processed multicommand reply: a code other than 0 is the server's error
    /// code, raised as the project's exception for it.
    /// </summary>
    internal static class MulticommandReplyResult
    {
        public static MulticommandServerReply Checked(MulticommandServerReply reply)
        {
            if (reply.ResultCode != 0)
                ErrorCodesToExceptionsGenerator.ErrorCodeToException(reply.ResultCode);
            return reply;
        }
    }
}
