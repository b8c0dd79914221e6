/*
 * Carries one IInstallation in an IMessageBase message, set by the constructor and readable or
 * replaceable through Installation. Its shape matches InstallationCreatedMessage, so receivers
 * tell the two apart by message type alone.
 */
namespace MessagesManager.Messages.AdminTool
{
    using Interfaces.Entities.Installation;
    using Interfaces.Managers;

    public class InstallationCreatedForListMessage : IMessageBase
    {
        #region Private fields

        private IInstallation _Installation;

        #endregion
        public InstallationCreatedForListMessage(IInstallation installation)
        {
            // A null installation is stored as given.
            _Installation = installation;
        }


        #region Public properties

        public IInstallation Installation
        {
            get { return _Installation;}
            set { _Installation = value; }
        }

        #endregion
    }
}
