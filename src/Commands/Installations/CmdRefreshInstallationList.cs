namespace Commands.Installations
{
    using Base;
    using MessagesManager.Messages.Installations;
    using System.Windows.Input;
    using Types.General;

    /// <summary>
    /// Defines the <see cref="CmdRefreshInstallationList" />
    /// </summary>
    public class CmdRefreshInstallationList : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdRefreshInstallationList"/> class.
        /// </summary>
        public CmdRefreshInstallationList()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteMethod = ExecuteMethod;
        }

        /// <summary>
        /// The CanExecuteMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool CanExecuteMethod(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The ExecuteMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
            {
                return;
            }

            // Always enabled. The refresh is requested by message, not performed here.
            ClassFactory.Managers.MessageManager().Send(new RefreshInstallationListMessage());
        }
    }
}
