/*
 * Command that deletes the C-key held in CmdParamsDeleteSelectedCKey through the C-key actions of
 * the parameters' system context. The constructor registers an async execute delegate and tags the
 * command with JobType.CKeyManage. ExecuteTaskMethod rechecks CanExecuteMethod and awaits the
 * deletion, so the returned task completes only after DeleteCKeyAsync does.
 */
namespace Commands.CKeyList
{
    using Base;
    using CmdParameters.Lists.CKeyList;
    using System;
    using System.Threading.Tasks;
    using Types.General;
    using Types.Services.Users.UserRights;

    /// <summary>
    /// Defines the <see cref="CmdDeleteSelectedCKey" />
    /// </summary>
    public class CmdDeleteSelectedCKey : CmdBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDeleteSelectedCKey"/> class.
        /// </summary>
        public CmdDeleteSelectedCKey()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteTaskMethod = ExecuteTaskMethod;
            _JobType = JobType.CKeyManage;
        }

        /// <summary>
        /// The CanExecuteMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // The parameter is cast directly, so a non-null object of another type throws instead
            // of returning false.
            var cmdParameters = (CmdParamsDeleteSelectedCKey)parameter;

            if (cmdParameters.CKey == null)
            {
                return false;
            }

            // An imported system, or a missing context, blocks deletion of every C-key type.
            if (cmdParameters.SystemContext?.System.IsImported ?? true)
            {
                return false;
            }

            // Only normal and sub-master C-keys can be deleted. A MasterCKey, or any other type,
            // reaches the final false.
            if (cmdParameters.CKey.CKeyType == Types.Entities.Systems.CKeyType.CKey)
            {
                return true;
            }

            if (cmdParameters.CKey.CKeyType == Types.Entities.Systems.CKeyType.SubMasterCKey)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The ExecuteTaskMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="Task"/></returns>
        public async Task ExecuteTaskMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
            {
                return;
            }

            var cmdParameters = (CmdParamsDeleteSelectedCKey)parameter;

            await ActionManager.SystemActions(cmdParameters.SystemContext).CKeysActions.DeleteCKeyAsync(cmdParameters.CKey);
        }
    }
}
