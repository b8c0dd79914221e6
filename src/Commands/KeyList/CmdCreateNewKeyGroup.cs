namespace Commands.KeyList
{
    using Base;
    using CmdParameters.Lists.KeyList;
    using Types.Services.Users.UserRights;

    /// <summary>
    /// Defines the <see cref="CmdCreateNewKeyGroup" />
    /// </summary>
    public class CmdCreateNewKeyGroup : CmdBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdCreateNewKeyGroup"/> class.
        /// </summary>
        public CmdCreateNewKeyGroup()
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
            // A null parameter casts to null and is caught by ?. below. Another type throws
            // InvalidCastException.
            var cmdParameters = (CmdParamsCreateNewKeyGroup)parameter;

            // A null parameter or missing context counts as imported, so creation is refused.
            if (cmdParameters?.SystemContext?.System.IsImported ?? true)
            {
                return false;
            }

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

            var cmdParameters = (CmdParamsCreateNewKeyGroup)parameter;

            // The key group is created without awaiting the task.
            ActionManager.SystemActions(cmdParameters.SystemContext).KeyGroupsActions.CreateKeyGroupAsync();
        }
    }
}
