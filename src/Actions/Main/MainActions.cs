using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.Main;

namespace Actions.Main
{
    /// <summary>
    /// Tells the main window which general menu option was chosen.
    /// </summary>
    public class MainActions : ActionBase, IMainActions
    {
        private readonly IClassFactory _classFactory;

        public MainActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public void GeneralMenuOptionChanged(IContextOption contextOption)
        {
            _classFactory.Managers.MessageManager().Send(new GeneralMenuOptionChangedMessage(contextOption));
        }
    }
}
