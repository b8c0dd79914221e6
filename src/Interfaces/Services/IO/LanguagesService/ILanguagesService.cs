using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Represents the service for manipulating --gettingt and setting-- the languages available.
    /// </summary>
    public interface ILanguagesService : ICurrentLanguageProvider
    {
        /// <summary>
        /// Gets the languages.
        /// </summary>
        /// <value>The languages.</value>
        ReadOnlyObservableCollection<ILanguage> Languages { get; }

        /// <summary>
        /// Gets the groups of strings.
        /// </summary>
        /// <value>
        /// The groups of strings.
        /// </value>
        object StringGroups { get;}

        /// <summary>
        /// Gets languages in Invariant language.
        /// </summary>
        /// <value>
        /// The languages in Invariant language.
        /// </value>
        object InvariantStringGroups { get; }

        /// <summary>
        /// Gets the primary language asynchronously.
        /// </summary>
        /// <exception cref="LanguageException">The primary language is not defined.</exception>
        /// <returns>Task.</returns>
        Task LoadLanguagesAsync();

        /// <summary>
        /// Gets the primary language.
        /// </summary>
        /// <returns>Primary language.</returns>
        /// <exception cref="LanguageException">The primary language is not defined.</exception>
        ILanguage GetPrimaryLanguage();

        /// <summary>
        /// Gets the current language.
        /// </summary>
        /// <returns>The current lanauge</returns>
        ILanguage GetCurrentLanguage();

        /// <summary>
        /// Sets the current language asynchronously.
        /// </summary>
        /// <param name="language">The new current language.</param>
        Task SetCurrentLanguageAsync(ILanguage language);

        /// <summary>
        /// Sets the current language asynchronously.
        /// </summary>
        /// <param name="localizable">The localizable identifier of the new current language.</param>
        /// <exception cref="LanguageException">A language with the specified localizable identifier does not exist.</exception>
        Task SetCurrentLanguageAsync(string localizable);

        /// <summary>
        /// Sets the current language.
        /// </summary>
        /// <param name="localizable">The localizable identifier of the new current language.</param>
        /// <exception cref="LanguageException">A language with the specified localizable identifier does not exist.</exception>
        void SetCurrentLanguage(string localizable);

        /// <summary>
        /// Gets the language with the specified identifier.
        /// </summary>
        /// <param name="localizable">The localizable identifier of the language.</param>
        /// <exception cref="LanguageException">A language with the specified localizable identifier does not exist.</exception>
        /// <returns>The language with the specified identifier.</returns>
        ILanguage GetLanguage(string localizable);
    }
}
