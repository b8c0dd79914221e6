using Interfaces.Entities.Installation;
using Interfaces.Entities.General;

namespace Interfaces.Replies
{
    /// <summary>
    /// Interface for a IssueKeyToUserReplyInformation.
    /// </summary>
    public interface IIssueKeyToUserReplyInformation
    {
        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        IUser User { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        IAAKey Key { get; set; }
    }
}
