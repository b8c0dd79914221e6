using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;

using Types.Views;

using System.Windows.Input;

namespace Interfaces.Services
{
    /// <summary>
    /// Interfaz del servicio de menú superior.
    /// </summary>
    public interface ISimpleTopMenuService
    {
        /// <summary>
        /// Obtiene el tipo de menú pedido.
        /// </summary>
        /// <param name="collectionType">Tipo de menú pedido.</param>
        /// <returns>Tipo de menú correspondiente.</returns>
        IContextOptionCollection GetSimpleTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Refresca el menú de topes pasado por parámetros.
        /// </summary>
        /// <param name="simpleTopMenu">Menú superior a refrescar.</param>
        /// <param name="restrictionCriteria">Criterio UI.</param>
        void RefreshRestrictionsActiveSimpleTopMenu ( IContextOptionCollection simpleTopMenu , IUIRestrictionCriteria restrictionCriteria );

        /// <summary>
        /// Añade el menú superior según el tipo también pasado por parámetros.
        /// </summary>
        /// <param name="collectionType">Tipo de colección a añadir.</param>
        /// <param name="restrictionCriteria">Criterio UI.</param>
        /// <param name="isActiveSimpleTopMenu">Indica si ha de ser el menú superior activo o no.</param>
        void AddSimpleTopMenu ( ContextOptionsCollectionType collectionType , IUIRestrictionCriteria restrictionCriteria ,bool isActiveSimpleTopMenu = false );

        /// <summary>
        /// Establece el menú superior activo, aquél que se muestra en la interfaz de usuario.
        /// </summary>
        /// <param name="collectionType">Tipo de menú superior activo.</param>
        void SetActiveSimpleTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Devuelve la colección de topes activa, o el propio topMenu.
        /// </summary>
        /// <returns>La colección de botones del menú de topes activo.</returns>
        IContextOptionCollection GetActiveSimpleTopMenu ( );

        /// <summary>
        /// Adds a checkbox item of the given type under the parent option and returns the new item,
        /// so the caller can attach a command or parameter to it.
        /// </summary>
        IContextOption AddCheckboxMenuItem ( IContextOption parent , ContextOptionType contextOptionType );

        /// <summary>
        /// Adds a separator under the parent option and returns it.
        /// </summary>
        IContextOption AddContextSeparator ( IContextOption parent );

        /// <summary>
        /// Comprueba si exite el menú superior pasado por parámetros.
        /// </summary>
        /// <param name="collectionType"> Tipo de menú a comprobar existencia </param>
        /// <returns> Devuelve si el menú pasado por parámetros existe o no </returns>
        bool ExistSimpleTopMenu ( ContextOptionsCollectionType collectionType );

        /// <summary>
        /// Asigna un parámetro a un botón del menú superior indicado.
        /// </summary>
        /// <param name="contextOptionType">Tipo de botón ha asignar parámetro.</param>
        /// <param name="cmdParams">Parámetro de asignación.</param>
        void SetActiveSimpleTopMenuCommandParameter ( ContextOptionType contextOptionType , object cmdParams );

        /// <summary>
        /// Asigna un comando a un botón del menú superior indicado.
        /// </summary>
        /// <param name="contextOptionType">Tipo de botón ha asignar comando.</param>
        /// <param name="cmd">Comando de asignación.</param>
        void SetActiveSimpleTopMenuCommand ( ContextOptionType contextOptionType , ICommand cmd );

        /// <summary>
        /// Refresca el idioma de la cabecera y de sus elementos hijos.
        /// </summary>
        void RefreshLanguage ( );

        /// <summary>
        /// Get topMenu.
        /// </summary>
        /// <param name="collectionType">Type collection.</param>
        /// <returns>ContextOptionCollection.</returns>
        IContextOptionCollection GetTopMenuCollection(ContextOptionsCollectionType collectionType);
        
        /// <summary>
        /// Removes the top menu registered for the given collection type. ExistSimpleTopMenu can be
        /// used first to tell whether one exists.
        /// </summary>
        void RemoveSimpleTopMenu(ContextOptionsCollectionType collectionType);
    }
}
