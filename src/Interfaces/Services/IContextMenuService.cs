/*
 * Builds context option collections for a collection type under UI restriction criteria, holds one
 * collection in a settable property, and sets commands and command parameters per option type.
 */
using System;
using System.Security.Policy;
using System.Windows.Input;
using Interfaces.UI.ContextOptions;
using Types.Views;

namespace Interfaces.Services
{
    using Interfaces.UI.Configuration;
    using Interfaces.UI.Restrictions;

    public interface IContextMenuService
    {
        IContextOptionCollection ContextOptionCollection { get; set; }

        IContextOptionCollection CreateContextMenuCollection(ContextOptionsCollectionType collectionType, IUIRestrictionCriteria restrictionCriteria);

        void SetContextMenuOptionCommandParameter(ContextOptionType contextOptionType, Object cmdParams);

        void SetContextMenuOptionCommand(ContextOptionType contextOptionType, ICommand cmd);

        void RefreshLanguage();

        /// <summary>
        /// Takes a collection explicitly, which need not be the one held in
        /// ContextOptionCollection.
        /// </summary>
        void RefreshContextMenuCollection(IContextOptionCollection contextMenuCollection);
    }
}
