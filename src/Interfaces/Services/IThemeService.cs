using Interfaces.Services.IO.LanguagesService;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface del servicio de control del color de ventanas y controles.
    /// </summary>
    public interface IThemeService
    {
        #region Variables y propiedades

        /// <summary>
        /// Nombre del tema seleccionado.
        /// </summary>
        string CurrentUIThemeName { get; }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Carga un tema del sistema, ya sea el guardado en opciones del diseñador o uno por defecto.
        /// </summary>
        /// <param name="themeName">Nombre del tema a cargar.</param>
        void LoadTheme(string themeName, ITranslations languageSwitch);

        /// <summary>
        /// Método de obtención de la lista de temas.
        /// </summary>
        string[] GetAvailableThemes();

        /// <summary>
        /// Método de obtención de la lista de nombres de temas.
        /// </summary>
        string[] GetAvailableThemeNames();

        /// <summary>
        /// Obtiene la miniatura del tema seleccionado.
        /// </summary>
        byte[] GetThemeThumbnail(string themeName);
        #endregion
    }
}
