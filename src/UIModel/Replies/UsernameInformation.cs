using Interfaces.Services.Users;

namespace UIModel.Replies
{
    /// <summary>
    /// A user's name with the ids that identify the user.
    /// </summary>
    public class UsernameInformation : IUsernameInformation
    {
        public int IDInstallation { get; set; }
        public int ID { get; set; }
        public string Username { get; set; }
    }
}
