/*
 * Opens the customer activation code report through the fixed-reports actions. It does so only
 * when an active system exists and its type matches the one compared in IsCliqGoSystem.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using IoCContainer;

namespace Commands.SystemCard
{
    public class CmdPrintActivationCodeReport : CmdBase
    {
        #region Fields

        private readonly ISystemContext _systemContext;

        #endregion

        #region Constructors

        public CmdPrintActivationCodeReport() : base()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
            // The active system is read once, at construction, into a readonly field, so a system
            // activated later is not seen by this instance.
            _systemContext = InitializeSystemContext();
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // The null check runs first, and the && short-circuit keeps IsCliqGoSystem from
            // reading System on a missing context.
            return IsSystemActive(_systemContext) && IsCliqGoSystem(_systemContext);
        }

        private static bool IsSystemActive(ISystemContext systemContext)
        {
            return systemContext is not null;
        }

        private static bool IsCliqGoSystem(ISystemContext systemContext)
        {
            return systemContext.System.SystemType == Types.Entities.Systems.SystemType.CliqGo;
        }

        private void OnExecute(object parameter)
        {
            // Execute repeats the guard because it can be invoked without a preceding can-execute
            // check.
            if (!OnCanExecute(parameter))
                return;

            IoC.Resolve<IClassFactory>().Managers.ActionManager().FixedReportsActions.ShowCustomerActivationCodeReport();
        }

        private static ISystemContext InitializeSystemContext()
        {
            return ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;
        }

        #endregion Methods
    }
}
