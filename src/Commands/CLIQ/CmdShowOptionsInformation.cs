namespace Commands.CLIQ
{
    using Base;
    using CmdParameters.CLIQ;
    using IoCContainer;
    using Interfaces.ClassFactory;
    using Interfaces.Services.ApplicationContext;
    using System.Windows.Input;

    /// <summary>
    /// Defines the <see cref="CmdShowOptionsInformation" />
    /// </summary>
    public class CmdShowOptionsInformation : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowOptionsInformation"/> class.
        /// </summary>
        public CmdShowOptionsInformation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // A non-null parameter of another type throws InvalidCastException.
            var cmdParameters = (CmdParamsShowOptionsInformation)parameter;

            return cmdParameters.CLIQOptionsInformation != null;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var cmdParameters = (CmdParamsShowOptionsInformation)parameter;

            // The actions are bound to the currently active system, not to a system carried in the
            // parameters.
            var service = IoC.Resolve<IClassFactory>().Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;

            IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemActions(service).ElectronicKeysActions.ShowOptionsInfoCard(cmdParameters.CLIQOptionsInformation);
        }
    }
}
