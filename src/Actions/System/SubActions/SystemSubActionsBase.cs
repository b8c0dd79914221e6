using Interfaces.ClassFactory;
using Interfaces.DataContainers.Others;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.Programming;
using Types.Views;

namespace Actions.System.SubActions
{
    /// <summary>
    /// Sub-actions bound to one opened system: they reach its services through the context's
    /// services cache.
    /// </summary>
    public abstract class SystemSubActionsBase : ActionBase
    {
        protected SystemSubActionsBase(IClassFactory classFactory, ISystemContext systemContext)
        {
            ClassFactory = classFactory;
            SystemContext = systemContext;
        }

        protected IClassFactory ClassFactory { get; }

        protected ISystemContext SystemContext { get; }

        protected IServicesCache Services => SystemContext.ServicesCache;

        protected IMessageManager MessageManager => ClassFactory.Managers.MessageManager();

        /// <summary>
        /// The programming card reads the element from the parameter and programs it.
        /// </summary>
        protected void ShowProgrammingCard(ShowProgrammingCardParameter parameter)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(parameter);
            MessageManager.Send(new OpenViewMessage(ViewType.ProgrammingCard));
        }
    }
}
