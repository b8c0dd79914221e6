using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Misc;
using OnlineSOs.Messages.Others;
using OnlineSOs.Replies.Others;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The EULA calls. The server knows the user from the access token, so the installation and
    /// user ids are not sent.
    /// </summary>
    public class OthersOnlineDispatcher : OnlineDispatcherBase<IOthersServiceContract>, IOthersTransceiverDispatcher
    {
        public OthersOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public OthersOnlineDispatcher(IClassFactory classFactory, IOthersServiceContract client) : base(classFactory, client, f => f.CreateOthersService())
        {
        }

        public Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser)
        {
            return Runner.RunWithTokenRefreshAsync(() => ToEULAManagementItem(Client.CheckUserHasReadEULA(NewMessage())));
        }

        public Task SetUserHasReadEULAAsync(int idInstallation, int idUser)
        {
            return Runner.RunWithTokenRefreshAsync(() =>
            {
                Client.SetUserHasReadEULA(NewMessage());
                return true;
            });
        }

        public Task<IEULAManagementItem> GetEULAFilesAsync()
        {
            return Runner.RunWithTokenRefreshAsync(() => ToEULAManagementItem(Client.GetEULAFiles(NewMessage())));
        }

        private CheckUserHasReadEULAServerMessage NewMessage()
        {
            return new CheckUserHasReadEULAServerMessage { AccessToken = GetAccessToken() };
        }

        /// <summary>
        /// The item of the reply with the reply's has-read flag; null without an item.
        /// </summary>
        private static IEULAManagementItem ToEULAManagementItem(CheckUserHasReadEULAServerReply reply)
        {
            if (reply?.EULAManagementItem == null)
                return null;
            var item = EULAManagementSOConversions.EULAManagementItemSOToEULAManagementItem(reply.EULAManagementItem);
            item.HasRead = reply.HasReadEULA;
            return item;
        }
    }
}
