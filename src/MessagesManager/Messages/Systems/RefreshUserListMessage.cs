/*
 * Bundles an installation name, an installation ID and a show-all flag for a user-list refresh. It
 * has the same fields, constructor and properties as RefreshAAKeyListMessage, so only the message
 * type separates the two requests.
 */
namespace MessagesManager.Messages.Systems
{
    using Interfaces.Managers;

    public class RefreshUserListMessage : IMessageBase
    {
        #region Private fields

        private string _InstallationName;
        private int    _IDInstallation;
        private bool   _ShowAll;

        #endregion
        /// <summary>
        /// Leaving out showAll sets it to false. The name and ID are stored without checks, so null
        /// or any int value is accepted.
        /// </summary>
        public RefreshUserListMessage(string installationName, int idInstallation, bool showAll = false)
        {
            _InstallationName = installationName;
            _IDInstallation = idInstallation;
            _ShowAll = showAll;
        }


        #region Public properties

        public string  InstallationName
        {
            get { return _InstallationName;}
            set { _InstallationName = value; }
        }

        public int IDInstallation
        {
            get { return _IDInstallation;}
            set { _IDInstallation = value; }
        }

        public bool ShowAll
        {
            get { return _ShowAll; }
            set { _ShowAll = value; }
        }

        #endregion

    }
}
