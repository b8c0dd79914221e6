/*
 * Carries an IInstallation and a ShowAll flag that defaults to false; both are fixed at
 * construction through get-only properties.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class RefreshSystemListMessage : IMessageBase
    {
        public RefreshSystemListMessage(IInstallation installation, bool showAll = false)
        {
            Installation = installation;
            ShowAll = showAll;
        }

        public IInstallation Installation { get; }
        public bool ShowAll { get; }
    }
}
