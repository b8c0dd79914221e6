/*
 * Combines the button, key-pin and exception translation contracts with several other services. It
 * looks up text by resource key, or by group, key and localizable text. It also switches the
 * current language and lists the supported languages and their source. Two factories return
 * request-with-publishing text sets, one for stopping processing of customer data and one for
 * deleting it.
 */
using Optional;
using System;
using System.Collections.ObjectModel;

namespace Interfaces.Services.IO.LanguagesService
{
    public interface ITranslations : IButtonTypeTranslations, IKeyPinTranslations, IExceptionTranslations
    {
        string Get(string resourceKey);

        void SetLanguage(string language);

        /// <summary>
        /// Returns an Option instead of a string, so callers must handle the no-translation case
        /// explicitly rather than testing for null.
        /// </summary>
        Option<string> FindTranslationFor(string groupName, string key, string localizable);

        /// <summary>
        /// Takes a caller-owned ObservableCollection to fill instead of returning a new list, so a
        /// view already bound to that collection is notified of each item added.
        /// </summary>
        void AddLanguagesTo(ObservableCollection<ILanguage> languages);

        Uri SupportedLanguagesSource();

        IRequestWithPublishingTranslations CreateStopProcessingCustomerDataTranslations();

        IRequestWithPublishingTranslations CreateDeleteCustomerDataTranslations();

        string GetPublicationAlreadyExists();

        string GetDefaultLanguageDefinition();
    }
}
