/*
 * Creates WCF clients for several administrator and business service contracts, each bound to an
 * endpoint read from the injected endpoint manager at call time. Every public method reads its
 * endpoint, then calls the generic Create helper with a constructor lambda and a 5 MB receive
 * limit. Create builds a binding from BindingFactory, sets the size cap, runs the lambda and
 * attaches the client certificate. The public method then returns the client as its contract
 * interface. Create keeps no reference to what it builds, so each call yields a new client owned
 * by the caller.
 */
namespace Transceivers.Online
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using HeimdalAdministratorServicesClient;
    using Interfaces.Managers;
    using TransceiversUtils.Online;

    public partial class ServiceClientFactory
    {
        /// <summary>
        /// This is 1024 * 1024. For example, 5 MB gives 5,242,880 bytes.
        /// </summary>
        private const int BytesInMegabyte = 1048576;
        /// <summary>
        /// Only the constructor assigns it, and every Create method reads from it again.
        /// </summary>
        private readonly IServiceContractEndpointManager _endpointManager;

        public ServiceClientFactory(IServiceContractEndpointManager endpointManager)
        {
            // Stored without a null check, so a null manager fails only when the first Create
            // method reads an endpoint from it.
            _endpointManager = endpointManager;
        }

        public IAdministratorElectronicProductsServiceContract CreateAdministratorElectronicProductsService()
        {
            // The endpoint is read on each call, so a change in the endpoint manager applies to
            // the next client created.
            var endpoint = _endpointManager.AdministratorServices.ElectronicProductsEndpoint;
            // Every public method passes 5 here, so all clients made by this class get the same
            // receive limit.
            return Create<AdministratorElectronicProductsServiceContractClient, IAdministratorElectronicProductsServiceContract>(
                b => new AdministratorElectronicProductsServiceContractClient(b, endpoint),
                5);
        }



        /// <summary>
        /// Same pattern as the electronic products client, but the endpoint comes from the
        /// BusinessServices group of the manager.
        /// </summary>
        public HeimdalBusinessServicesClient.IStatisticsServiceContract CreateStatisticsService()
        {
            var endpoint = _endpointManager.BusinessServices.StatisticsEndpoint;
            return Create<HeimdalBusinessServicesClient.StatisticsServiceContractClient, HeimdalBusinessServicesClient.IStatisticsServiceContract>(
                b => new HeimdalBusinessServicesClient.StatisticsServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IBrandingCodesServiceContract CreateBrandingCodesService()
        {
            var endpoint = _endpointManager.BusinessServices.BrandingCodesEndpoint;
            return Create<HeimdalBusinessServicesClient.BrandingCodesServiceContractClient, HeimdalBusinessServicesClient.IBrandingCodesServiceContract>(
                b => new HeimdalBusinessServicesClient.BrandingCodesServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IOthersServiceContract CreateOthersService()
        {
            var endpoint = _endpointManager.BusinessServices.OthersEndpoint;
            return Create<HeimdalBusinessServicesClient.OthersServiceContractClient, HeimdalBusinessServicesClient.IOthersServiceContract>(
                b => new HeimdalBusinessServicesClient.OthersServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.ICustomersServiceContract CreateCustomersService()
        {
            var endpoint = _endpointManager.BusinessServices.CustomersEndpoint;
            return Create<HeimdalBusinessServicesClient.CustomersServiceContractClient, HeimdalBusinessServicesClient.ICustomersServiceContract>(
                b => new HeimdalBusinessServicesClient.CustomersServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IMaintenanceServiceContract CreateMaintenanceService()
        {
            var endpoint = _endpointManager.BusinessServices.MaintenanceEndPoint;
            return Create<HeimdalBusinessServicesClient.MaintenanceServiceContractClient, HeimdalBusinessServicesClient.IMaintenanceServiceContract>(
                b => new HeimdalBusinessServicesClient.MaintenanceServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IWipeServiceContract CreateWipeService()
        {
            var endpoint = _endpointManager.BusinessServices.WipeEndPoint;
            return Create<HeimdalBusinessServicesClient.WipeServiceContractClient, HeimdalBusinessServicesClient.IWipeServiceContract>(
                b => new HeimdalBusinessServicesClient.WipeServiceContractClient(b, endpoint), 5);
        }

        /// <summary>
        /// Like the electronic products method, this reads from the AdministratorServices group.
        /// </summary>
        public IAdministratorCustomTasksServiceContract CreateAdministratorCustomTasksService()
        {
            var endpoint = _endpointManager.AdministratorServices.CustomTasksEndpoint;
            return Create<AdministratorCustomTasksServiceContractClient, IAdministratorCustomTasksServiceContract>(
                b => new AdministratorCustomTasksServiceContractClient(b, endpoint), 5);
        }

        /// <summary>
        /// The ClientBase constraint gives access to ClientCredentials. Callers hand the result
        /// back as the contract interface that the generated client implements.
        /// </summary>
        private TClient Create<TClient, TInterface>(Func<Binding, TClient> creator, int messageSizeMb)
            where TClient : ClientBase<TInterface>
            where TInterface : class
        {
            var binding = BindingFactory.GenerateAlvelioServiceBinding();
            // The product is computed in int before widening, so messageSizeMb must stay at or
            // below 2047.
            binding.MaxReceivedMessageSize = messageSizeMb * BytesInMegabyte;
            // The lambda pairs the prepared binding with the endpoint captured by the public
            // method.
            var client = creator(binding);
            // WCF makes ClientCredentials read-only once the channel factory opens, so the
            // certificate is set before the client is returned.
            client.ClientCredentials.ClientCertificate.Certificate = BindingFactory.GetClientCertificate();
            // Returned as TClient, and the public wrappers narrow it to the contract interface.
            return client;
        }
    }

}
