/*
 * Builds the two customer-data commands for a system: one that stops processing of customer data
 * and one that deletes customer personal data. Each public method pairs a system action with
 * translations and a result processor. CreateCommand then nests the action in decorators for
 * status validation, retry and timeouts, and exception handling. It runs the result through
 * request polling inside a progress-indicating async command and puts a user confirmation wrapper
 * in front.
 */
using System;
using System.Windows.Input;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Communication;
using Interfaces.Dialogs;
using Interfaces.Managers;
using Interfaces.Services;
using Polly;
using Polly.Retry;
using Polly.Timeout;
using Polly.Wrap;
using Strings;
using ViewModels;
using ViewModels.SystemCard;

namespace Heimdal.ClassFactories.Parts.Containers
{
    using Interfaces.Actions;
    using Interfaces.Services.IO.LanguagesService;

    public class GdprActionsCommandFactory : IGdprActionsCommandFactory
    {
        private readonly ITranslations _translations;
        /// <summary>
        /// Only DeleteCustomerPersonalDataCommand uses the customers, message and systems services,
        /// to build the customer refresh it runs.
        /// </summary>
        private readonly ICustomersService _customersService;
        private readonly IMessageManager _messageManager;
        private readonly ISystemsService _systemsService;

        public GdprActionsCommandFactory(ITranslations translations,
                                         ICustomersService customersService,
                                         IMessageManager messageManager,
                                         ISystemsService systemsService)
        {
            _translations = translations;
            _customersService = customersService;
            _messageManager = messageManager;
            _systemsService = systemsService;
        }

        /// <summary>
        /// Both timeouts are pessimistic, so the caller is released when time runs out even if the
        /// wrapped work ignores cancellation. The overall timeout encloses the retry policy, so its
        /// 45 seconds bound all attempts and waits together. The 20-second request timeout is
        /// handed to the wrapper separately.
        /// </summary>
        private static ISystemActionWithIssuePresentation WrapWithResilience(ISystemActionWithIssuePresentation systemActionFollowedByPublishing)
        {
            TimeoutPolicy requestTimeoutPolicy = Policy.TimeoutAsync(TimeSpan.FromSeconds(20), TimeoutStrategy.Pessimistic);
            TimeoutPolicy overallTimeoutPolicy = Policy.TimeoutAsync(TimeSpan.FromSeconds(45), TimeoutStrategy.Pessimistic);
            // Any exception triggers a retry, up to 15 more attempts with a fixed 3-second wait.
            // The waits alone add up to 15 × 3 = 45 seconds, equal to the overall limit, so once
            // attempts take any time, the overall timeout ends the sequence before every retry
            // runs.
            RetryPolicy requestRetryPolicy = Policy.Handle<Exception>()
                                                   .WaitAndRetryAsync(15, retryAttempt => TimeSpan.FromSeconds(3));

            PolicyWrap requestResilience = overallTimeoutPolicy.WrapAsync(requestRetryPolicy);

            return new ResilientSystemActionFollowedByPublishing(systemActionFollowedByPublishing, requestTimeoutPolicy, requestResilience);
        }

        private static ISystemActionWithIssuePresentation WrapWithStatusValidation(ISystemActionFollowedByPublishing systemActionFollowedByPublishing, IPublishingRequestStatusValidation statusValidation)
        {
            return new SystemActionFollowedByPublishingWithValidation(systemActionFollowedByPublishing, statusValidation);
        }

        private static ISystemActionWithIssuePresentation WrapWithExceptionHandling(ISystemActionWithIssuePresentation systemActionFollowedByPublishing,
            IGeneralExceptionUtils exceptionUtils,
            IIssueFactory issueFactory)
        {
            return new SystemActionFollowedByPublishingExceptionHandling(systemActionFollowedByPublishing, exceptionUtils, issueFactory);
        }

        public ICommand StopProcessingCustomerDataCommand(IUiProcessIndicator uiProcessIndicator,
                                                          IMessageDialog messageDialog,
                                                          ISystemsActions systemsActions)
        {
            StopProcessingCustomerDataAction systemActionFollowedByPublishing = new StopProcessingCustomerDataAction(systemsActions);

            IRequestWithPublishingTranslations stopProcessingTranslations = _translations.CreateStopProcessingCustomerDataTranslations();

            // When the stop request succeeds, the result processor closes the active system
            // through this command.
            var closeActiveSystemCommand = new CmdCloseActiveSystem(uiProcessIndicator);

            SimpleIssueProcessorFactory simpleIssueProcessorFactory = new SimpleIssueProcessorFactory(
                () => ServerRequestResultsProcessor.WithSuccessCommand(closeActiveSystemCommand));

            return CreateCommand(uiProcessIndicator, messageDialog, stopProcessingTranslations,
                systemActionFollowedByPublishing, simpleIssueProcessorFactory);
        }

        public ICommand DeleteCustomerPersonalDataCommand(IUiProcessIndicator uiProcessIndicator,
                                                          IMessageDialog messageDialog,
                                                          ISystemsActions systemsActions)
        {
            DeleteCustomerDataSystemAction systemActionFollowedByPublishing = new DeleteCustomerDataSystemAction(systemsActions);

            // The refresh reports its own failure through an ErrorIssue that shows the
            // refresh-failed string in the message dialog.
            var refreshCustomer = new CmdRefreshSystemCustomer(
                uiProcessIndicator,
                _customersService,
                _systemsService,
                _messageManager,
                new ErrorIssue(messageDialog, new [] { StringHelper.StringGroups.StringGroup_SystemCard.RefreshCustomerDataFailed }));

            var stopProcessingTranslations = _translations.CreateDeleteCustomerDataTranslations();
            // Stopping uses WithSuccessCommand, but deletion hands its refresh to
            // WithFinishedCommand instead.
            SimpleIssueProcessorFactory simpleIssueProcessorFactory = new SimpleIssueProcessorFactory(
                () => ServerRequestResultsProcessor.WithFinishedCommand(refreshCustomer));

            return CreateCommand(uiProcessIndicator, messageDialog, stopProcessingTranslations,
                systemActionFollowedByPublishing, simpleIssueProcessorFactory);
        }

        private static ICommand CreateCommand(IUiProcessIndicator uiProcessIndicator,
                                              IMessageDialog messageDialog,
                                              IRequestWithPublishingTranslations stopProcessingTranslations,
                                              ISystemActionFollowedByPublishing serviceActionFollowedByPublishing,
                                              SimpleIssueProcessorFactory simpleIssueProcessorFactory)
        {
            // One issue factory, built from the same translations as the confirmation dialog,
            // serves both status validation and exception handling.
            var issueFactory = new IssueFactory(messageDialog, stopProcessingTranslations);

            // Wrapping order, innermost first: status validation, retry and timeouts, exception
            // handling, then polling with the progress indicator and result processor. Exception
            // handling therefore receives whatever escapes the retries and timeouts.
            var stopProcessingCommand = UiAsyncCommandWithProgressIndicator<Interfaces.Entities.Systems.ISystem>.Create(
                new RequestPollingForPublishing(
                    WrapWithExceptionHandling(
                        WrapWithResilience(
                            WrapWithStatusValidation(serviceActionFollowedByPublishing,
                                                     new PublishingRequestStatusValidation(issueFactory))),
                        ExceptionUtils.GeneralExceptionUtilsFacade.Instance, issueFactory),
                    uiProcessIndicator, simpleIssueProcessorFactory));

            // The caller gets the confirmation wrapper, built from the dialog and the same
            // translations, rather than the async command itself.
            return new CommandWithUserConfirmation(stopProcessingCommand,
                                                   new UiUserRequestConfirmation(messageDialog, stopProcessingTranslations));
        }
    }
}
