using Interfaces.Actions;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// A system action followed by publishing whose failures end as a RequestIssueException that
    /// carries the issue to show.
    /// </summary>
    public interface ISystemActionWithIssuePresentation : ISystemActionFollowedByPublishing
    {
    }
}
