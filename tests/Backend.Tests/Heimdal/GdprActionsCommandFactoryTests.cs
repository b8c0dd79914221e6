using System;
using System.Threading.Tasks;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Entities.General;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services.IO.LanguagesService;
using Moq;
using Optional;
using Types.Entities.Misc;
using Types.General;
using ViewModels.SystemCard;
using Xunit;

namespace Backend.Tests.Heimdal
{
    [Collection("IoC")]
    public class GdprActionsCommandFactoryTests
    {
        private readonly Mock<IMessageDialog> _dialog = new Mock<IMessageDialog>();
        private readonly Mock<IRequestWithPublishingTranslations> _translations = new Mock<IRequestWithPublishingTranslations>();
        private readonly Mock<ISystemsActions> _actions = new Mock<ISystemsActions>();
        private readonly Mock<IUiProcessIndicator> _indicator = new Mock<IUiProcessIndicator>();
        private readonly ISystem _system = Mock.Of<ISystem>(s => s.ID == 5 && s.Ref_IDInstallation == 1 && s.Customer == Option.Some(Mock.Of<ICustomer>(c => c.ID == 8)));

        public GdprActionsCommandFactoryTests()
        {
            _translations.Setup(t => t.GetRequestFailed()).Returns("failed");
            _translations.Setup(t => t.GetPublishingStageFailed()).Returns("publishing failed");
            _indicator.Setup(i => i.ExecuteAsync(It.IsAny<Func<Task>>(), It.IsAny<JobType>())).Returns((Func<Task> a, JobType j) => a());
            _actions.Setup(a => a.DeleteCustomerDataAsync(1, 5)).ReturnsAsync(Option.Some(new PublishingRequestToWaitForDto { PublishingRequestId = 9 }));
        }

        private IPublishingRequest Request(PublishingRequestStatus status) => Mock.Of<IPublishingRequest>(r => r.Status == status);

        [Fact]
        public async Task AFailedPublishingOrRequestIsToldAndOnlyAFinishedCommandFollowsIt()
        {
            var issues = new IssueFactory(_dialog.Object, _translations.Object);
            var exceptions = new Mock<IGeneralExceptionUtils>();
            var followUp = new Mock<System.Windows.Input.ICommand>();
            RequestPollingForPublishing Polling(Func<System.Windows.Input.ICommand, IServerRequestResultsProcessor> processor) => new RequestPollingForPublishing(
                new SystemActionFollowedByPublishingExceptionHandling(
                    new SystemActionFollowedByPublishingWithValidation(new DeleteCustomerDataSystemAction(_actions.Object), new PublishingRequestStatusValidation(issues)),
                    exceptions.Object, issues),
                _indicator.Object, new SimpleIssueProcessorFactory(() => processor(followUp.Object)));

            _actions.Setup(a => a.GetPublishingRequestAsync(9)).ReturnsAsync(Option.Some(Request(PublishingRequestStatus.Failed)));
            await Polling(ServerRequestResultsProcessor.WithSuccessCommand).ExecuteAsync(_system);
            _dialog.Verify(d => d.ShowError("publishing failed"), Times.Once);
            followUp.Verify(c => c.Execute(It.IsAny<object>()), Times.Never);

            var broken = new InvalidOperationException();
            _actions.Setup(a => a.DeleteCustomerDataAsync(1, 5)).ThrowsAsync(broken);
            await Polling(ServerRequestResultsProcessor.WithFinishedCommand).ExecuteAsync(_system);
            exceptions.Verify(e => e.LogException(broken), Times.Once);
            _dialog.Verify(d => d.ShowError("failed"), Times.Once);
            followUp.Verify(c => c.Execute(_system), Times.Once);
        }
    }
}
