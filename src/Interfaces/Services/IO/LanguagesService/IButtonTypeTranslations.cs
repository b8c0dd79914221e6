using Types.Dialogs;

namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Translates dialog button types into display text.
    /// </summary>
    public interface IButtonTypeTranslations
    {
        /// <summary>
        /// Gets the translation key from the specifed translation string resource.
        /// </summary>
        /// <param name="buttonType">The button type.</param>
        /// <returns>The translation for the passed button type.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Translation of button type: {buttonType} is missing in ButtonTypeTranslations.</exception>
        string Translate(MessageDialogButtonType buttonType);
    }
}
