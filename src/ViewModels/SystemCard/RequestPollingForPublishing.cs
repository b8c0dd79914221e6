using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// Runs the action on a system under the progress indicator and, when it hands back a
    /// publishing request to wait for, reads that request until it passes; an issue on the way is
    /// shown. The results processor then follows the success or the failure.
    /// </summary>
    public class RequestPollingForPublishing : IAsyncAction<ISystem>
    {
        private readonly ISystemActionWithIssuePresentation _action;
        private readonly IUiProcessIndicator _uiProcessIndicator;
        private readonly IIssueProcessorFactory _issueProcessorFactory;

        public RequestPollingForPublishing(ISystemActionWithIssuePresentation action, IUiProcessIndicator uiProcessIndicator, IIssueProcessorFactory issueProcessorFactory)
        {
            _action = action;
            _uiProcessIndicator = uiProcessIndicator;
            _issueProcessorFactory = issueProcessorFactory;
        }

        public async Task ExecuteAsync(ISystem system)
        {
            var processor = _issueProcessorFactory.Create();
            try
            {
                await _uiProcessIndicator.ExecuteAsync(async () =>
                {
                    var toWaitFor = await _action.ExecuteAsync(system);
                    foreach (var request in toWaitFor)
                    {
                        await _action.GetPublishingRequestAsync(request.PublishingRequestId);
                    }
                });
            }
            catch (RequestIssueException e)
            {
                e.Issue.Show();
                processor.Failed(system);
                return;
            }

            processor.Succeeded(system);
        }
    }
}
