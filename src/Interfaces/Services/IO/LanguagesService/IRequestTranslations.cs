/*
 * Declares two string getters for request-outcome texts, one for a failed request and one for a
 * confirmed request.
 */
namespace Interfaces.Services.IO.LanguagesService
{
    public interface IRequestTranslations
    {
        string GetRequestFailed();

        string GetRequestConfirmation();
    }
}
