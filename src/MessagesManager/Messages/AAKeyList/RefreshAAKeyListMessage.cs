/*
 * Bundles the inputs for a key-list refresh: an installation name, an installation ID and a
 * show-all flag. The constructor sets all three, and each stays writable afterwards through its
 * own property.
 */
namespace MessagesManager.Messages.AAKeyList
{
    using Interfaces.Managers;

    public class RefreshAAKeyListMessage : IMessageBase
    {
        #region Private fields

        private string _InstallationName;
        private int    _IDInstallation;
        private bool   _ShowAll;

        #endregion
        /// <summary>
        /// showAll defaults to false, so a call with only the name and ID leaves the flag off. The
        /// name and ID are stored unchecked, so null or any int value passes through.
        /// </summary>
        public RefreshAAKeyListMessage(string installationName, int idInstallation, bool showAll = false)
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
