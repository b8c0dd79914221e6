/*
 * Opens the add-products view by sending an OpenViewMessage. It is blocked for imported systems
 * and for users who lack the right that the active admin frame requires. The imported-system rule
 * is the can-execute check. The rights checks run only at execution time and depend on which frame
 * is active.
 */
using Commands.Base;
using Commands.CmdParameters.Systems;
using Interfaces.Commands;
using MessagesManager.Messages.ViewManager;
using Types.Entities.Systems;
using Types.Services.Users.UserRights;
using Types.Views;
using Utilities;

namespace Commands.Systems
{
    public class CmdShowExpandElementsCard : CmdBase
    {
        public CmdShowExpandElementsCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// A parameter of any other type, including null, enables the command. For matching
        /// parameters, a null SystemContext counts as not imported and also enables it.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter is CmdParamsShowExpandElements cmdParams)
            {
                return !(cmdParams.SystemContext?.System.IsImported ?? false);
            }
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
                return;

            // DealersList is checked on its own before the frame chain below and needs the dealers
            // view-only right. The second argument to CanPerformAction is the one named
            // showMessage in CmdUploadSystemToDCS.
            if(ApplicationContextService.AdminTool.ActiveFrame == FrameType.DealersList && UserRightsUtils.CanPerformAction(UserRightItemType.ViewOnly_Dealers, true) == false)
                return;

            // Each of these frames needs a different right: DealersDetails needs the dealers
            // view-only right, EndUserDetails and EndUsersList need AddRemove_Products, and
            // ManageConsent needs the consents view-only right. Any other frame passes without a
            // rights check.
            if (ApplicationContextService.AdminTool.ActiveFrame == FrameType.DealersDetails)
            {
                if(UserRightsUtils.CanPerformAction(UserRightItemType.ViewOnly_Dealers, true) == false)
                    return;
            }
            else if (ApplicationContextService.AdminTool.ActiveFrame == FrameType.EndUserDetails)
            {
				if(UserRightsUtils.CanPerformAction(UserRightItemType.AddRemove_Products, true) == false)
                    return;
            }
            else if (ApplicationContextService.AdminTool.ActiveFrame == FrameType.ManageConsent)
            {
				if(UserRightsUtils.CanPerformAction(UserRightItemType.ViewOnly_ConsentsManagement, true) == false)
					return;
			}
			else if (ApplicationContextService.AdminTool.ActiveFrame == FrameType.EndUsersList && UserRightsUtils.CanPerformAction(UserRightItemType.AddRemove_Products, true) == false)
                return;

            // The view opens through the message manager, not through an action manager call.
            MessageManager.Send(new OpenViewMessage(ViewType.AddProducts));
        }
    }
}
