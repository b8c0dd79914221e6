namespace Commands.CLIQ
{
    using Base;
    using CmdParameters.CLIQ;
    using IoCContainer;
    using Interfaces.ClassFactory;
    using Interfaces.Services.ApplicationContext;
    using System.Windows.Input;

    /// <summary>
    /// Defines the <see cref="CmdShowWaferInformation" />
    /// </summary>
    public class CmdShowWaferInformation : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowWaferInformation"/> class.
        /// </summary>
        public CmdShowWaferInformation()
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
            var cmdParameters = (CmdParamsShowWaferInformation)parameter;

            return cmdParameters.CLIQWaferInformation != null;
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

            var cmdParameters = (CmdParamsShowWaferInformation)parameter;

            // The card opens for the currently active system, whichever list raised the command.
            var service = IoC.Resolve<IClassFactory>().Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;

            IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemActions(service).ElectronicKeysActions.ShowWaferInfoCard(cmdParameters.CLIQWaferInformation);
        }
    }
}
