using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using Types.Views;

namespace ContextOptionService
{
    /// <summary>
    /// The common base of the context menu and fast buttons services: creates the options and
    /// applies restrictions and language changes to a whole option tree.
    /// </summary>
    public abstract class ContextOptionService
    {
        protected ContextOptionService(IClassFactory classFactory)
        {
            ClassFactory = classFactory;
        }

        protected IClassFactory ClassFactory { get; }

        /// <summary>
        /// The option runs the command that the command registry holds for its type, if any.
        /// </summary>
        public IContextOption NewContextOption(ContextOptionType contextOptionType)
        {
            IContextOption option = ClassFactory.Services.Customization.GenerateContextOption(ClassFactory).SetContextOptionType(contextOptionType);
            IContextOptionCommand command = ClassFactory.Managers.ServiceManager().GetService<IContextOptionCommandsService>().GetContextOptionCommand(contextOptionType);
            return command == null ? option : option.SetCommand(command.Command).SetCommandParameter(command.CommandParameter);
        }

        public IContextOption NewContextOption(CategoryContextOptionsType categoryType)
        {
            return ClassFactory.Services.Customization.GenerateContextOption(ClassFactory).SetCategoryType(categoryType);
        }

        /// <summary>
        /// Walks the options and their sub-items: an option restricted under the criteria is
        /// removed when RemoveIfRestricted is true, else disabled. No criteria leaves the
        /// collection as it is.
        /// </summary>
        public IContextOptionCollection ApplyRestrictions(IContextOptionCollection contextOptions, IUIRestrictionCriteria fieldRestrictionCriteria, bool RemoveIfRestricted = false)
        {
            if (contextOptions == null || fieldRestrictionCriteria == null)
            {
                return contextOptions;
            }

            for (var i = contextOptions.GetNumContextOptions() - 1; i >= 0; i--)
            {
                IContextOption option = contextOptions[i];
                if (IsRestricted(option, fieldRestrictionCriteria))
                {
                    if (RemoveIfRestricted)
                    {
                        contextOptions.Remove(option);
                        continue;
                    }
                    option.IsEnabled = false;
                }
                ApplyRestrictions(option.SubItems, fieldRestrictionCriteria, RemoveIfRestricted);
            }
            return contextOptions;
        }

        /// <summary>
        /// Translates every option of the tree again.
        /// </summary>
        protected void RefreshLanguage(IContextOptionCollection contextOptions)
        {
            if (contextOptions == null)
            {
                return;
            }

            for (var i = 0; i < contextOptions.GetNumContextOptions(); i++)
            {
                contextOptions[i].RefreshLanguage();
                RefreshLanguage(contextOptions[i].SubItems);
            }
        }

        private static bool IsRestricted(IContextOption option, IUIRestrictionCriteria criteria)
        {
            return (criteria.ApplyInstallationTypeRestriction && option.IsRestrictedForInstallationType(criteria.InstallationType))
                || (criteria.ApplyCustomRestrictions && option.IsRestrictedForCustomFunction())
                || (criteria.ApplySystemTypeRestriction && option.IsRestrictedForSystemType(criteria.SystemType))
                || (criteria.ApplyUserRightRestrictions && option.IsRestrictedForUserRight())
                || (criteria.ApplyFunctionalityRestrictions && option.IsRestrictedForFunctionality())
                || (criteria.ApplyUserTypeRestriction && option.IsRestrictedForUserType(criteria.UserType));
        }
    }
}
