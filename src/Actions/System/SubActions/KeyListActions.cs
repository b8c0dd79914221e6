using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using MessagesManager.Messages.KeyList;
using Types.KeyList;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The key list of one system shows or hides a kind of entry when told so.
    /// </summary>
    public class KeyListActions : SystemSubActionsBase, IKeyListActions
    {
        public KeyListActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        public void ChangeShowHideOption(KeyListShowHideOption optionType, bool enabled)
        {
            MessageManager.Send(new KeyListShowHideOptionChangedMessage(SystemContext, optionType, enabled));
        }
    }
}
