/*
 * Extends the request texts with three more string getters: one for a pending request that will be
 * published later, one for a failed publishing stage and one for a publishing request that already
 * exists.
 */
namespace Interfaces.Services.IO.LanguagesService
{
    public interface IRequestWithPublishingTranslations : IRequestTranslations
    {
        string GetRequestPendingAndWillBePublishedLater();

        string GetPublishingStageFailed();

        string GetPublishingRequestAlreadyExists();
    }
}
