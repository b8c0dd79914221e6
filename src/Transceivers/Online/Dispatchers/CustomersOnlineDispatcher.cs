using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using OnlineSOs.Messages.Customers;
using OnlineSOUtils.Conversions;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Customer calls on the customers service. A field's old and new values travel as the text
    /// the client customers encoder gives them.
    /// </summary>
    public class CustomersOnlineDispatcher : OnlineDispatcherBase<ICustomersServiceContract>, ICustomersTransceiverDispatcher
    {
        public CustomersOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public CustomersOnlineDispatcher(IClassFactory classFactory, ICustomersServiceContract client) : base(classFactory, client, f => f.CreateCustomersService())
        {
        }

        public Task<ICustomer> GetCustomerByIDAsync(int idCustomer)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var customerSO = Client.GetCustomerByID(new GetCustomerByIDServerMessage { AccessToken = GetAccessToken(), IDCustomer = idCustomer });
                return customerSO == null ? null : CustomerSOConversions.CustomerSOToCustomer(customerSO);
            }, null, JobType.DispatcherGetCustomerByID));
        }

        public Task<int> SetCustomerFieldAsync(int idInstallation, int idCustomer, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetCustomerField(new SetCustomerFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDCustomer = idCustomer,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientCustomersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientCustomersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue),
                CountryCode = countryCode
            }), 0, JobType.DispatcherSetCustomerFieldAsync));
        }

        public Task<ISearchCustomerResults> SearchCustomerAsync(string filter)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                CustomerSOConversions.SearchCustomerResultsSOToSearchCustomerResults(
                    Client.SearchCustomers(new SearchCustomerServerMessage { AccessToken = GetAccessToken(), Filter = filter })),
                null, JobType.DispatcherSearchCustomerAsync));
        }
    }
}
