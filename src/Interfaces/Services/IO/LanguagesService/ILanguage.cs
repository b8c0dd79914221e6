using System.Windows.Media.Imaging;

namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Represents a language.
    /// </summary>
    public interface ILanguage
    {
        /// <summary>
        /// Gets the primary name of the language.
        /// </summary>
        /// <remarks>
        /// In XAML binding, the localized version of the name (<see cref="LocalizedName"/>) should be used instead.
        /// </remarks>
        /// <value>The primary name.</value>
        string Name { get; }

        /// <summary>
        /// Gets the localizable identifier of the language.
        /// </summary>
        /// <remarks>
        /// This is the identifier in "en" format instead of "en-US" format.
        /// </remarks>
        /// <value>The localizable identifier.</value>
        string Localizable { get; }

        /// <summary>
        /// Gets the (possibly) localized name.
        /// </summary>
        /// <value>The (possibly) localized name.</value>
        string LocalizedName { get; }

        /// <summary>
        /// Gets a value indicating whether the language is the primary language.
        /// </summary>
        /// <value><c>true</c> if the language is the primary language; otherwise, <c>false</c>.</value>
        bool IsPrimary { get; }

        /// <summary>
        /// Gets a value indicating whether the language currently chosen.
        /// </summary>
        /// <value><c>true</c> if the language is the chosen one; otherwise, <c>false</c>.</value>
        bool IsSelected { get; }

        /// <summary>
        /// Gets the image flag.
        /// </summary>
        /// <value>The image flag.</value>
        BitmapImage ImageFlag { get; }

        /// <summary>
        /// Gets the name of the language filename file (without the .resx extension).
        /// </summary>
        /// <value>The name of the filename file.</value>
        string Filename { get; }
    }
}
