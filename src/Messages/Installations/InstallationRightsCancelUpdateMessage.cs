/*
 * Message carrying only an installation id, set by the constructor and replaceable through the
 * public setter. As an int it can never be null, though it can be zero.
 */
using Interfaces.Managers;

namespace Messages.Installations
{
    public class InstallationRightsCancelUpdateMessage : IMessageBase
    {
        private int _IDInstallation;

        public InstallationRightsCancelUpdateMessage(int idInstallation)
        {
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
    }
}
