using OnlineSOs.Replies.Special;
using OnlineSOs.SecureServerReplies;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.MulticommandConversions
{
    /// <summary>
    /// This class has several methods to create a MulticommandSecureServerReply containging a status field.
    /// </summary>
    public static class MulticommandServerReplyGenerator
    {
        /// <summary>
        /// Generates a MulticommandServerReply by copying the ID, operation, commands, status, done flag and result code of a MulticommandSecureServerReply
        /// </summary>
        /// <param name="secureServerReply"></param>
        /// <returns></returns>
        public static MulticommandServerReply GenerateMulticommandReply(MulticommandSecureServerReply secureServerReply)
        {
            // Commands is passed by reference, not copied, so both replies share the same
            // collection.
            return new MulticommandServerReply() { ID = secureServerReply.ID, Operation = secureServerReply.Operation, Commands = secureServerReply.Commands, Status = secureServerReply.Status, Done = secureServerReply.Done, ResultCode = secureServerReply.ResultCode };
        }
    }
}
