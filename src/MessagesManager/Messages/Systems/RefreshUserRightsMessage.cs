namespace MessagesManager.Messages.Systems
{
    using Interfaces.Managers;

    /// <summary>
    /// A user's rights were set: the user, and the record version the server handed back.
    /// </summary>
    public class RefreshUserRightsMessage : IMessageBase
    {
        #region Ctor
        public RefreshUserRightsMessage(int idInstallation, int idUser, int recordVersion)
        {
            IDInstallation = idInstallation;
            IDUser = idUser;
            RecordVersion = recordVersion;
        }
        #endregion

        public int IDInstallation { get; }

        public int IDUser { get; }

        public int RecordVersion { get; }
    }
}
