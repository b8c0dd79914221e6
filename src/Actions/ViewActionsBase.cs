using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.Base;
using Types.Views;

namespace Actions
{
    /// <summary>
    /// Actions that reach the services and managers through the class factory and open and close
    /// views; a view reads what it shows from the parameter left for it.
    /// </summary>
    public abstract class ViewActionsBase : ActionBase
    {
        protected ViewActionsBase(IClassFactory classFactory)
        {
            ClassFactory = classFactory;
        }

        protected IClassFactory ClassFactory { get; }

        protected IMessageManager MessageManager => ClassFactory.Managers.MessageManager();

        protected TService GetService<TService>() => ClassFactory.Managers.ServiceManager().GetService<TService>();

        protected void OpenView(BaseParameter parameter, ViewType viewType)
        {
            if (parameter != null)
            {
                ClassFactory.Managers.ParameterManager().AddParameter(parameter);
            }

            MessageManager.Send(new OpenViewMessage(viewType));
        }

        protected void CloseView(ViewType viewType)
        {
            MessageManager.Send(new CloseViewMessage(viewType));
        }
    }
}
