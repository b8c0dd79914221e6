/*
 * Message pairing an installation id with an IInstallationRights object. Both are stored as given
 * and both stay writable through public setters.
 */
using Interfaces.Managers;
using Interfaces.Services.Functionality;

namespace Messages.Installations
{
    public class InstallationRightsUpdateMessage : IMessageBase
    {
        private IInstallationRights _InstallationRights;
        private int _IDInstallation;

        /// <summary>
        /// The parameters arrive as id then rights, while the body assigns rights first. The order
        /// does not matter because the two lines touch separate fields, and installationRights is
        /// stored without a null check.
        /// </summary>
        public InstallationRightsUpdateMessage(int idInstallation, IInstallationRights installationRights)
        {
            _InstallationRights = installationRights;
            _IDInstallation = idInstallation;
        }

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }

            set
            {
                _IDInstallation = value;
            }
        }

        public IInstallationRights InstallationRights
        {
            get
            {
                return _InstallationRights;
            }

            set
            {
                _InstallationRights = value;
            }
        }
    }
}
