/*
 * Creates context options by option type or category type, resolves each option's command and
 * parameters, and filters a collection against restriction criteria.
 */
using System.Security.Policy;
using System.Windows.Input;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using Types.Views;

namespace Interfaces.Services
{
    using Interfaces.UI.Configuration;

    public interface IContextOptionService
    {
        IContextOption NewContextOption(ContextOptionType contextOptionType);

        IContextOption NewContextOption(CategoryContextOptionsType categoryType);

        IContextOptionCommand GetContextOptionCommandParam(IContextOption contextOption);

        ICommand GetCommand(IContextOption contextOption);

        object GetCommandParameter(IContextOption contextOption);

        object GetGeneralOptionCommandParameter(IContextOption contextOption);

        /// <summary>
        /// RemoveIfRestricted defaults to false; the result is returned as a collection, which may
        /// or may not be the one passed in.
        /// </summary>
        IContextOptionCollection ApplyRestrictions(IContextOptionCollection contextOptions, IUIRestrictionCriteria fieldRestrictionCriteria, bool RemoveIfRestricted = false);
    }
}
