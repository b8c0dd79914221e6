namespace Commands.KeyList
{
    using Base;
    using MessagesManager.Messages.CKeyList;
    using System.Windows.Input;
    using Types.General;

    /// <summary>
    /// Defines the <see cref="CmdRefreshCKeyList" />
    /// </summary>
    public class CmdRefreshCKeyList : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdRefreshCKeyList"/> class.
        /// </summary>
        public CmdRefreshCKeyList()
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

            // Always enabled. The list reloads when it receives the refresh message.
            ClassFactory.Managers.MessageManager().Send(new RefreshCKeyListMessage());
        }
    }
}
