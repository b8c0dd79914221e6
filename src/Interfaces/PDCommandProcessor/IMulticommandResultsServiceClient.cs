using OnlineSOs.Messages.Special;
using OnlineSOs.Replies.Special;

namespace Interfaces.PDCommandProcessor
{
    /// <summary>
    /// Interface for the MulticommandResult service client
    /// </summary>
    public interface IMulticommandResultsServiceClient
    {
        /// <summary>
        /// Request the exchange of multi command results with the Back office.
        /// </summary>
        /// <param name="msg"> Multicommad results to exchange</param>
        /// <returns></returns>
        MulticommandServerReply SendMulticommandResults(MulticommandServerMessage msg);
    }
}
