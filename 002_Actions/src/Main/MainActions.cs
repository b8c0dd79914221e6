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
        public void GeneralMenuOptionChanged(IContextOption contextOption)
        {
            IoCContainer.IoC.Resolve<IClassFactory>().Managers.MessageManager().Send(new GeneralMenuOptionChangedMessage(contextOption));
        }
    }
}
