using Interfaces.Communication;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The issues a request followed by publishing can end with, told to the user.
    /// </summary>
    public interface IIssueFactory
    {
        IRequestIssue RequestFailed();

        IRequestIssue RequestPendingAndWillBePublishedLater();

        IRequestIssue PublishingStageFailed();
    }
}
