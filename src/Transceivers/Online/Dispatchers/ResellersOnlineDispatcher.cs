using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.General;
using OnlineSOs.Messages.Resellers;
using OnlineSOUtils.Conversions;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Reseller reads on the business resellers service; field edits on the administrator one.
    /// </summary>
    public class ResellersOnlineDispatcher : OnlineDispatcherBase<IResellersServiceContract>, IResellersTransceiverDispatcher
    {
        private IAdministratorResellerServiceContract _administratorClient;

        public ResellersOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null, null)
        {
        }

        /// <param name="client">The services to call; null builds them from the endpoint manager on first use.</param>
        public ResellersOnlineDispatcher(IClassFactory classFactory, IResellersServiceContract client, IAdministratorResellerServiceContract administratorClient)
            : base(classFactory, client, f => f.CreateResellersService())
        {
            _administratorClient = administratorClient;
        }

        private IAdministratorResellerServiceContract AdministratorClient
        {
            get { return _administratorClient ?? (_administratorClient = new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateAdministratorResellerService()); }
        }

        public IReseller GetResellerByID(int idReseller)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var resellerSO = Client.GetResellerByID(new GetResellerByIDServerMessage { AccessToken = GetAccessToken(), IDReseller = idReseller });
                return resellerSO == null ? null : ResellerSOConversions.ResellerSOToReseller(resellerSO);
            }, null, JobType.DispatcherGetResellerByID);
        }

        public Task<int> SetResellerFieldAsync(int idReseller, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => AdministratorClient.SetResellerField(new SetResellerFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDReseller = idReseller,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientResellersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientResellersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue),
                CountryCode = countryCode
            }), 0, JobType.DispatcherSetResellerFieldAsync));
        }

        public Task CreateResellerAsync(IReseller customer)
        {
            throw new NotSupportedException("No service operation creates a reseller (CreateReseller).");
        }
    }
}
