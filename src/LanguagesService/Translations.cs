using System;
using System.Collections.ObjectModel;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Strings;
using Types.Dialogs;

namespace LanguagesService
{
    /// <summary>
    /// The program's translations. One language is built in, English, whose texts are the string
    /// groups' own: no other language's texts ship, so a translation is never found and the string
    /// groups keep their built-in texts. A text by key names its group and entry ("General.Unknown");
    /// a key that names none is its own text.
    /// </summary>
    public class Translations : ITranslations
    {
        public const string DefaultLanguage = "en";

        private readonly StringGroups _stringGroups = new StringGroups();

        public string this[string resourceKey] => Get(resourceKey);

        public string Get(string resourceKey)
        {
            var parts = resourceKey.Split('.');
            var group = parts.Length == 2 ? _stringGroups.GetType().GetProperty("StringGroup_" + parts[0])?.GetValue(_stringGroups) : null;
            return group?.GetType().GetProperty(parts[1], typeof(string))?.GetValue(group) as string ?? resourceKey;
        }

        /// <summary>
        /// With one language built in, the texts stay as they are.
        /// </summary>
        public void SetLanguage(string language)
        {
        }

        public Option<string> FindTranslationFor(string groupName, string key, string localizable) => Option.None<string>();

        public void AddLanguagesTo(ObservableCollection<ILanguage> languages) =>
            languages.Add(new Language(DefaultLanguage, "English", "English", null, true, false, null));

        public Uri SupportedLanguagesSource() => new Uri("Languages/SupportedLanguages.xaml", UriKind.Relative);

        public string GetDefaultLanguageDefinition() => DefaultLanguage;

        /// <summary>
        /// A button reads as its type, or as the part after the dialog's name ("Wipe_Wipe" is "Wipe").
        /// </summary>
        public string Translate(MessageDialogButtonType buttonType)
        {
            var name = buttonType.ToString();
            return name.Substring(name.LastIndexOf('_') + 1);
        }

        public string GetPinDonotMatchMessage() => "The PIN codes do not match.";

        public string GetPublicationAlreadyExists() => "A publication of this request already exists.";

        public IRequestWithPublishingTranslations CreateStopProcessingCustomerDataTranslations() =>
            new RequestTranslations("stop processing the customer's data");

        public IRequestWithPublishingTranslations CreateDeleteCustomerDataTranslations() =>
            new RequestTranslations("delete the customer's data");

        private class RequestTranslations : IRequestWithPublishingTranslations
        {
            private readonly string _request;

            public RequestTranslations(string request) => _request = request;

            public string GetRequestConfirmation() => "Do you want to " + _request + "?";
            public string GetRequestFailed() => "The request to " + _request + " failed.";
            public string GetRequestPendingAndWillBePublishedLater() => "The request to " + _request + " is pending and will be published later.";
            public string GetPublishingStageFailed() => "The request to " + _request + " was made, but publishing it failed.";
            public string GetPublishingRequestAlreadyExists() => "A request to " + _request + " is already being published.";
        }
    }
}
