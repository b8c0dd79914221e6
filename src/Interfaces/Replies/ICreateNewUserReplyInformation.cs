using Interfaces.Entities.Installation;

namespace Interfaces.Replies
{
    /// <summary>
    /// Wrapper that describes the 'CreateNewUserReplyInformationSO'.
    /// </summary>
    public interface ICreateNewUserReplyInformation
    {
        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        /// <value>The user.</value>
        IUser User { get; set; }
    }
}
