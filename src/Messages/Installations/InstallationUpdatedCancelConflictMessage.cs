/*
 * Message wrapping a single IInstallation reference. The constructor stores it as given, and the
 * public setter lets a receiver replace it, which every later reader of this instance then sees.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Installations
{
    public class InstallationUpdatedCancelConflictMessage : IMessageBase
    {
        private IInstallation _Installation;

        public InstallationUpdatedCancelConflictMessage(IInstallation installation)
        {
            _Installation = installation;
        }

        public IInstallation Installation
        {
            get
            {
                return _Installation;
            }

            set
            {
                _Installation = value;
            }
        }
    }
}
