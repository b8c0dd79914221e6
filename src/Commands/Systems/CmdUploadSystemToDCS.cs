/*
 * Publishes a selected system through the publishing actions. This requires a selected system of
 * an allowed type and no upload already in progress. The user-right check runs at execution time,
 * after the can-execute rules.
 */
using Commands.Base;
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Types.Entities.Systems;
using Utilities;

namespace Commands.Systems
{
    public class CmdUploadSystemToDCS : CmdBase
    {
        public CmdUploadSystemToDCS()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // --> Warning: This function must not directly execute any code

            if (parameter == null)
                return false;

            // The application context is resolved from the IoC container on each check, so
            // IsSystemUploading reflects the current state.
            var iocApplicationContext = IoCContainer.IoC.Resolve<Interfaces.Services.ApplicationContext.IApplicationContextService>();

            var cmdParams = (CmdParamsUploadSystemToDCS) parameter;

            if (cmdParams.SelectedSystem == null)
                return false;

            // Only CYMENEX3, SystemCLM and Virtual systems can be published.
            if (!SystemCanBeUploaded(cmdParams.SelectedSystem.SystemType))
                return false;

            // While another system is uploading, the command stays disabled.
            if (iocApplicationContext.Systems.IsSystemUploading)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
                return;

            // The right is checked here rather than in OnCanExecute, with showMessage set, so the
            // command remains enabled and a user without the right is stopped only when it runs.
            if (UserRightsUtils.CanPerformAction(Types.Services.Users.UserRights.UserRightItemType.UpdateOnlyAdd_DcsSystemRestAPI, showMessage: true) == false)
                return;

            var cmdParams = (CmdParamsUploadSystemToDCS)parameter;

            ActionManager.PublishingActions.PublishSystem(cmdParams.SelectedSystem);
        }
        #endregion

        /// <summary>
        /// Only the three listed types return true. Any other SystemType value, including members
        /// added to the enum later, returns false.
        /// </summary>
        private bool SystemCanBeUploaded(SystemType systemType)
        {
            switch(systemType)
            {
                case SystemType.CYMENEX3:
                case SystemType.SystemCLM:
                case SystemType.Virtual:
                    return true;
                default:
                    return false;
            }
        }
    }
}
