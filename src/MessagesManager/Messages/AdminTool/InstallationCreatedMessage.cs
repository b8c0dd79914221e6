/*
 * Wraps one IInstallation in an IMessageBase message. It is built like
 * InstallationCreatedForListMessage, so the class itself, not its data, separates the two.
 */
namespace MessagesManager.Messages.AdminTool
{
    using Interfaces.Entities.Installation;
    using Interfaces.Managers;

    public class InstallationCreatedMessage : IMessageBase
    {
        #region Private fields

        private IInstallation _Installation;

        #endregion
        public InstallationCreatedMessage(IInstallation installation)
        {
            // The value is stored unchecked, so null reaches receivers unchanged.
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
