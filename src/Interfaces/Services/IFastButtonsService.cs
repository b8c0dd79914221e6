using System.Windows.Input;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using Interfaces.UI.KeyList;
using Interfaces.UI.CylinderList;
using Interfaces.UI.PDList;
using Interfaces.UI.CKeyList;

using Types.Views;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface que realiza el servicio de onlyne.
    /// </summary>
    public interface IFastButtonsService
    {
        #region Variables y propiedades

        /// <summary>
        /// Collection of fast buttons to Online Express View.
        /// </summary>
        IContextOptionCollection FastButtonCollection { get; set; }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Builds the fast button collection for the given view, with each button subject to the
        /// given restriction criteria.
        /// </summary>
        IContextOptionCollection GetFastButtonsCollection(ContextOptionsCollectionType viewType,
                                           IUIRestrictionCriteria fieldRestrictionCriteria);

        /// <summary>
        /// Navigation runs from the option passed in: back to its parent, to the home level, or
        /// down into its subitems.
        /// </summary>
        void BackToParentContextOption(IContextOption contextOption);

        void GoToHome(IContextOption contextOption);

        void GoToSubItems(IContextOption contextOption);

        /// <summary>
        /// Parameters and commands are assigned by option type, so every button of that type in the
        /// collection receives them.
        /// </summary>
        void SetFastButtonsCommandParameter(ContextOptionType contextOptionType, object cmdParams);

        void SetFastButtonsCommand(ContextOptionType contextOptionType, ICommand cmd);


        /// <summary>
        /// Re-applies the current language to the fast buttons.
        /// </summary>
        void RefreshLanguage();

        /// <summary>
        /// Método que refresca la cabezera del menú superior con la coleccción pasada por parámetros.
        /// </summary>
        /// <param name="fastButtonsCollection">Colección de categorias a mostrar.</param>
        void RefreshFastButtonsCollection(IContextOptionCollection fastButtonsCollection);
        #endregion
    }
}
