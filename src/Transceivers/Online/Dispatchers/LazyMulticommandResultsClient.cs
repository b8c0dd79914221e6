using System;
using Interfaces.PDCommandProcessor;
using OnlineSOs.Messages.Special;
using OnlineSOs.Replies.Special;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The service the command results of a multicommand reply go back to, built on the first
    /// results sent.
    /// </summary>
    internal class LazyMulticommandResultsClient : IMulticommandResultsServiceClient
    {
        private readonly Lazy<IMulticommandResultsServiceClient> _client;

        public LazyMulticommandResultsClient(Func<IMulticommandResultsServiceClient> createClient)
        {
            _client = new Lazy<IMulticommandResultsServiceClient>(createClient);
        }

        public MulticommandServerReply SendMulticommandResults(MulticommandServerMessage msg)
        {
            return _client.Value.SendMulticommandResults(msg);
        }
    }
}
