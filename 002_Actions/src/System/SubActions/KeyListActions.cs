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
    public class KeyListActions : ActionBase, IKeyListActions
    {
        private readonly IClassFactory _classFactory;
        private readonly ISystemContext _systemContext;

        public KeyListActions(IClassFactory classFactory, ISystemContext systemContext)
        {
            _classFactory = classFactory;
            _systemContext = systemContext;
        }

        public void ChangeShowHideOption(KeyListShowHideOption optionType, bool enabled)
        {
            _classFactory.Managers.MessageManager().Send(new KeyListShowHideOptionChangedMessage(_systemContext, optionType, enabled));
        }
    }
}
