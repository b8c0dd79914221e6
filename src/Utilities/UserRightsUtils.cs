/*
 * Answers whether the current user holds a given right and can show a warning dialog when the user
 * does not. Services are reached through the public ClassFactory, which must be assigned before
 * the first check. The application context service and the message dialog are created on first use
 * and then cached in static fields for the rest of the process.
 */
#region NameSpaces

#region SystemNameSpaces

//None

#endregion

#region Libraries

#region Interfaces

using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Services.ApplicationContext;

#endregion
#region Types

using Types.Services.Users.UserRights;

#endregion

#region Strings

using Strings;

#endregion

#endregion

#endregion

namespace Utilities
{
    public static class UserRightsUtils
    {
        #region Public Resources

        /// <summary>
        /// Must be assigned before any check, because both lazy properties dereference it on first
        /// use.
        /// </summary>
        public static IClassFactory ClassFactory;

        #endregion

        #region Internal Resources

        private static IApplicationContextService _ApplicationContextService;
        private static IMessageDialog _MessageDialog;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Resolved once from the service manager; assigning a new ClassFactory afterwards does not
        /// replace the cached service.
        /// </summary>
        private static IApplicationContextService ApplicationContextService => _ApplicationContextService
                                                                               ?? (_ApplicationContextService =
                                                                                   ClassFactory.Managers
                                                                                       .ServiceManager()
                                                                                       .GetService
                                                                                           <IApplicationContextService
                                                                                           >());

        /// <summary>
        /// Created only when the first warning is shown, and reused for later warnings.
        /// </summary>
        private static IMessageDialog MessageDialog
           => _MessageDialog ?? (_MessageDialog = ClassFactory.Dialogs.GenerateMessageDialog());
        #endregion

        #region Methods

        /// <summary>
        /// Returns true when the current user's right for the given type is allowed; otherwise it
        /// optionally warns and returns false. A right the user's rights tree does not hold, as a
        /// factory's right in another installation, is not allowed.
        /// </summary>
        public static bool CanPerformAction(UserRightItemType type, bool showMessage = false)
        {
            // The user is read from the context on every call; only the service itself is cached.
            if (ApplicationContextService.User.UserRights.HasRight(type))
            {
                return true;
            }
            // Without showMessage a denied right returns false silently.
            if (showMessage)
            {
                MessageDialog.ShowWarning_OK(StringHelper.StringGroups.StringGroup_UserRights
                    .MessageDialog_YouNoHavePrivileges);
            }
            return false;
        }
        #endregion
    }
}
