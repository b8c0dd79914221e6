/*
 * Supplies restriction predicates for context options. Each method takes an IContextOption,
 * ignores it, and returns true when the option should be restricted and false when it may be
 * shown. The answers come from installation rights, the authenticated user's type and rights, and
 * the opened systems. These are reached through services resolved lazily from the static
 * ClassFactory. ClassFactory must be assigned before the first predicate runs, because each
 * service property resolves its service there on first use and keeps it in a static field for
 * every later call.
 */
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services.Functionality;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.UI.ContextOptions;
using Types.Services.Users.UserRights;

namespace Utilities
{
    public static class CustomRestrictionFunctions
    {
        /// <summary>
        /// Shared entry point for managers and services. The properties below read it only on first
        /// use, so assigning a new factory later does not replace services already cached.
        /// </summary>
        public static IClassFactory ClassFactory;
        private static IInstallationRightsService _FunctionalityService;
        private static IApplicationContextService _ApplicationContextService;
        private static ISetupOptionsService _SetupOptionsService;
        private static IActionManager _ActionManager;

        /// <summary>
        /// Each of these properties asks the factory on first access and stores the result in its
        /// backing field, so later calls return the stored instance without resolving again.
        /// </summary>
        private static IActionManager ActionManager => (_ActionManager ?? (_ActionManager = ClassFactory.Managers.ActionManager()));
        private static IInstallationRightsService FunctionalityService => (_FunctionalityService ?? (_FunctionalityService = ClassFactory.Managers.ServiceManager().GetService<IInstallationRightsService>()));
        private static IApplicationContextService ApplicationContextService => (_ApplicationContextService ?? (_ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>()));
        private static ISetupOptionsService SetupOptionsService => (_SetupOptionsService ?? (_SetupOptionsService = ClassFactory.Managers.ServiceManager().GetService<ISetupOptionsService>()));



        /// <summary>
        /// Restricts the system list for both locksmith user types when installation rights do not
        /// allow showing it to locksmiths. Any other user type is never restricted.
        /// </summary>
        public static bool ShowSystemListToLocksmithsCustomRestriction(IContextOption contextOption)
        {
            var userType = ApplicationContextService.User.AuthenticatedUser.UserType;

            if (userType == Types.Entities.Users.UserType.InstallationLocksmith)
                return !FunctionalityService.General.ShowSystemListToLocksmiths;
            if (userType == Types.Entities.Users.UserType.Locksmith)
                return !FunctionalityService.General.ShowSystemListToLocksmiths;
            return false;
        }

        /// <summary>
        /// Same locksmith-only pattern as above, but it depends on the installation's right to
        /// create standard systems rather than on a list-visibility setting.
        /// </summary>
        public static bool ShowCKeyListToLocksmithsCustomRestriction(IContextOption contextOption)
        {
            var userType = ApplicationContextService.User.AuthenticatedUser.UserType;

            if (userType == Types.Entities.Users.UserType.InstallationLocksmith)
                return !FunctionalityService.System.CanCreateStandardCLIQSystems;
            if (userType == Types.Entities.Users.UserType.Locksmith)
                return !FunctionalityService.System.CanCreateStandardCLIQSystems;
            return false;
        }

        public static bool AllowOpeningSystemWithIDCardCustomRestriction(IContextOption contextOption)
        {
            return !FunctionalityService.General.AllowOpeningSystemWithIDCard;
        }

        /// <summary>
        /// Restricts opening by order id when the current user's SystemsOrderId right is not
        /// allowed.
        /// </summary>
        public static bool AllowOpeningSystemByOrderIdCustomRestriction(IContextOption contextOption)
        {
            return !ApplicationContextService.User.UserRights.Get(UserRightItemType.SystemsOrderId).Allowed();
        }

        /// <summary>
        /// Returns true, restricting card-reader setup, only when opening systems with an ID card
        /// is disabled.
        /// </summary>
        public static bool AllowToSetupMagneticCardReader(IContextOption contextOption)
        {
            if (FunctionalityService.General.AllowOpeningSystemWithIDCard)
                return false;
            return true;
        }

        /// <summary>
        /// Despite the name, this returns true (restrict) when no system is active and false once
        /// an active system exists.
        /// </summary>
        public static bool ThereIsASystemOpened(IContextOption contextOption)
        {
            if (ApplicationContextService.Systems.OpenedSystems.ActiveSystem != null)
                return false;
            return true;
        }

        /// <summary>
        /// Always returns false, so this predicate never restricts its option.
        /// </summary>
        public static bool ShowCreateMechanicalPositions(IContextOption contextOption)
        {
            return false;
        }

        /// <summary>
        /// Like the method above, this never restricts.
        /// </summary>
        public static bool ShowCreateMechanicalKey(IContextOption contextOption)
        {
            return false;
        }

        /// <summary>
        /// Returns true if the import system option should not be shown, false otherwise. 
        /// </summary>
        public static bool ShowImportSystemInKeybank(IContextOption contextOption)
        {
            // The action executer will check
            // for the installation right and the specific user right.
            // Here we need to make these checks to use them
            // as custom restrictions for the context option.
            if (!FunctionalityService.ImportFileFormats.CanImportMoxFiles)
            {
                // The installation cannot import these files at all, so the option is restricted
                // without looking at user rights.
                return true;
            }
            // The installation allows the import, so the result now rests on the user's keybank
            // import right.
            if (!UserRightsUtils.CanPerformAction(UserRightItemType.FileImportMexSystemInKeybank, false))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the create system option should not be shown, false otherwise. 
        /// </summary>
        public static bool ShowCreateSystemInKeybank(IContextOption contextOption)
        {
            // The action executer will check
            // for the installation right and the specific user right.
            // Here we need to make these checks to use them
            // as custom restrictions for the context option.
            if (!FunctionalityService.System.CanCreateSystemsKeybank)
            {
                return true;
            }
            // The installation allows keybank creation, so only the user's manual-system right
            // decides.
            if (!UserRightsUtils.CanPerformAction(UserRightItemType.SystemsManual, false))
            {
                return true;
            }
            return false;
        }
    }
}
