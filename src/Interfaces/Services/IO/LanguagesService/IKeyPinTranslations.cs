/*
 * Supplies the translated text for PINs that do not match.
 */
namespace Interfaces.Services.IO.LanguagesService
{
    public interface IKeyPinTranslations
    {
        string GetPinDonotMatchMessage();
    }
}
