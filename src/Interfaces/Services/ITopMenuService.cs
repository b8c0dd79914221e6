using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;

using Types.Views;

using System.Windows.Input;

namespace Interfaces.Services
{
    /// <summary>
    /// Interfaz del servicio de menú superior.
    /// </summary>
    public interface ITopMenuService
    {
        /// <summary>
        /// Obtiene el tipo de menú pedido.
        /// </summary>
        /// <param name="collectionType">Tipo de menú pedido.</param>
        /// <returns>Tipo de menú correspondiente.</returns>
        IContextOptionCollection GetTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Añade el menú superior según el tipo también pasado por parámetros.
        /// </summary>
        /// <param name="collectionType">Tipo de colección a añadir.</param>
        /// <param name="restrictionCriteria">Criterio UI.</param>
        /// <param name="isActiveTopMenu">Indica si ha de ser el menú superior activo o no.</param>
        void AddTopMenu ( ContextOptionsCollectionType collectionType , IUIRestrictionCriteria restrictionCriteria , bool isActiveTopMenu = false );

        /// <summary>
        /// Establece el menú superior activo, aquél que se muestra en la interfaz de usuario.
        /// </summary>
        /// <param name="collectionType">Tipo de menú superior activo.</param>
        void SetActiveTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Devuelve la colección de topes activa, o el propio topMenu.
        /// </summary>
        /// <returns>La colección de botones del menú de topes activo.</returns>
        IContextOptionCollection GetActiveTopMenu ( );

        /// <summary>
        /// Indicates that the pending changes category must be a fixed category willwith change between subitems.
        /// </summary>
        /// <param name="category">The cateogyr to set as fixed.</param>
        void SetAsFixedCategory ( IContextOption category );

        /// <summary>
        /// Fija una categoría de sistema dado un tipo de categoría.
        /// </summary>
        /// <param name="categoryType">Tipo de categoría a fijar.</param>
        void SetFixedSystemCategory ( CategoryContextOptionsType categoryType );

        /// <summary>
        /// Desfija la categoría de sistema que lo tenga fijado.
        /// </summary>
        void DeleteFixedSystemCategory ( );

        /// <summary>
        /// Añade las categorías fijas al menú superior pasado por parámetros.
        /// </summary>
        /// <param name="topMenu">Menú superior a añadir categorías fijas.</param>
        void AddFixedCategoriesToTopMenu ( IContextOptionCollection topMenu );

        /// <summary>
        /// Borra las categorías fijas al menú superior pasado por parámetros.
        /// </summary>
        /// <param name="topMenu">Menú superior a borrar categorías fijas.</param>
        void RemoveFixedCategoriestoTopMenu ( IContextOptionCollection topMenu );

        /// <summary>
        /// Añade las categorías fijas de sistema al menú superior pasado por parámetros.
        /// </summary>
        /// <param name="topMenu">Menú superior a añadir categorías fijas.</param>
        void AddFixedSystemCategoriesToTopMenu ( IContextOptionCollection topMenu );

        /// <summary>
        /// Borra las categorías fijas de sistema al menú superior pasado por parámetros.
        /// </summary>
        /// <param name="topMenu">Menú superior a borrar categorías fijas.</param>
        void RemoveFixedSystemCategoriestoTopMenu ( IContextOptionCollection topMenu );

        /// <summary>
        /// Asigna un parámetro a un botón del menú superior indicado.
        /// </summary>
        /// <param name="contextOptionType">Tipo de botón ha asignar parámetro.</param>
        /// <param name="cmdParams">Parámetro de asignación.</param>
        void SetActiveTopMenuCommandParameter ( ContextOptionType contextOptionType , object cmdParams );

        /// <summary>
        /// Asigna un comando a un botón del menú superior indicado.
        /// </summary>
        /// <param name="contextOptionType">Tipo de botón ha asignar comando.</param>
        /// <param name="cmd">Comando de asignación.</param>
        void SetActiveTopMenuCommand ( ContextOptionType contextOptionType , ICommand cmd );
        
        /// <summary>
        /// Refresh process.
        /// </summary>
        void SetEnableSystemCategoy (  ); 

        /// <summary>
        /// Refresca el idioma de la cabecera y de sus elementos hijos.
        /// </summary>
        void RefreshLanguage ( );

        /// <summary>
        /// Comprueba si exite el menú superior pasado por parámetros.
        /// </summary>
        /// <param name="collectionType"> Tipo de menú a comprobar existencia </param>
        /// <returns> Devuelve si el menú pasado por parámetros existe o no </returns>
        bool ExistTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Refreshes the restrictions of the given TopMenu.
        /// </summary>
        /// <param name="topMenu">The top menu</param>
        /// <param name="restrictionCriteria">The current criteria.</param>
        void RefreshRestrictionsActiveTopMenu ( IContextOptionCollection topMenu , IUIRestrictionCriteria restrictionCriteria );

    }
}
