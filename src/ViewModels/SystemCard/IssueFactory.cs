using Interfaces.Communication;
using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The issues of one request, in its translations: failures as errors, a request left pending
    /// as information.
    /// </summary>
    public class IssueFactory : IIssueFactory
    {
        private readonly IMessageDialog _messageDialog;
        private readonly IRequestWithPublishingTranslations _translations;

        public IssueFactory(IMessageDialog messageDialog, IRequestWithPublishingTranslations translations)
        {
            _messageDialog = messageDialog;
            _translations = translations;
        }

        public IRequestIssue RequestFailed() => new ErrorIssue(_messageDialog, new[] { _translations.GetRequestFailed() });

        public IRequestIssue PublishingStageFailed() => new ErrorIssue(_messageDialog, new[] { _translations.GetPublishingStageFailed() });

        public IRequestIssue RequestPendingAndWillBePublishedLater() => new InformationIssue(_messageDialog, _translations.GetRequestPendingAndWillBePublishedLater());

        private class InformationIssue : IRequestIssue
        {
            private readonly IMessageDialog _messageDialog;
            private readonly string _message;

            public InformationIssue(IMessageDialog messageDialog, string message)
            {
                _messageDialog = messageDialog;
                _message = message;
            }

            public void Show() => _messageDialog.ShowInformation(_message);
        }
    }
}
