/*
 * A read-only row naming an open source component by string ID, creator and license, with a relay
 * command to show that license.
 */
using Interfaces.Managers;

namespace Interfaces.UI.OpenSourceComponent
{
    public interface IOpenSourceComponentListItem
    {
        IRelayCommand CmdShowLicense { get; }

        string ID { get; }

        string Component { get; }

        string Creator { get; }

        string License { get; }
    }
}
