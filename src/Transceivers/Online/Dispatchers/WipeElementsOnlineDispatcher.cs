using System.Threading.Tasks;
using CustomExceptions.Online.Wipe;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Messages.Wipe;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using Types.Wipe;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Wipes the element in the programming device through the wipe service: the server answers
    /// with the commands for the element, and a result other than 0 is a wipe error.
    /// </summary>
    public class WipeElementsOnlineDispatcher : OnlineDispatcherBase<IWipeServiceContract>, IWipeElementsTransceiverDispatcher
    {
        public WipeElementsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public WipeElementsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IWipeServiceContract client) : base(classFactory, client, f => f.CreateWipeService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
        }

        public Task WipeElementAsync(WipeElementType elementType)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var msg = new WipeElementServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    ElementType = WipeSOConversions.WipeElementTypeToWipeElementTypeSO(elementType)
                };
                if (ProcessMulticommandServerReply(Client.WipeElement(msg)).ResultCode != 0)
                    throw new WipeElementErrorException();
                return true;
            }, false, JobType.WipeElement));
        }
    }
}
