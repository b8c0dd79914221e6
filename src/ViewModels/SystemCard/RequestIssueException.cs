using System;
using Interfaces.Communication;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// A request ended with an issue to show to the user.
    /// </summary>
    public class RequestIssueException : Exception
    {
        public RequestIssueException(IRequestIssue issue)
        {
            Issue = issue;
        }

        public IRequestIssue Issue { get; }
    }
}
