using Interfaces.Entities.Installation;
using Interfaces.Entities.General;

namespace Interfaces.Replies
{
    /// <summary>
    /// Interfaz for a RetrieveKeyFromUserReplyInformation.
    /// </summary>
    public interface IRetrieveKeyFromUserReplyInformation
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
