namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// The provider of the current language. Abstracts the information
    /// about current language like its name or localizable from consumers
    /// of such information.
    /// </summary>
    public interface ICurrentLanguageProvider
    {
        /// <summary>
        /// Gets the current language localizable.
        /// </summary>
        /// <returns>Localizable of the current language.</returns>
        string GetCurrentLanguageLocalizable();
    }
}
