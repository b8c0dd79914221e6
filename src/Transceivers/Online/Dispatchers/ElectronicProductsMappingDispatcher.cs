/*
 * Forwards electronic product mapping reads and create, update and delete requests to the
 * administrator service client, attaching the current session's access token to each one. Every
 * call goes through the shared WebJobRunner's RunWithTokenRefreshAsync. The token is read inside
 * the lambda passed to the runner, so it is taken from the session each time that lambda runs
 * rather than once per method call. The two list reads also pass a new empty list as a second
 * argument, while the write methods pass only the lambda.
 */
using OnlineSOs.Entities.ElectronicProductMapping;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Entities;
using Interfaces.Services.ApplicationContext;

namespace Transceivers.Online.Dispatchers
{
    public class ElectronicProductsMappingDispatcher : IElectronicProductsMappingDispatcher
    {
        private readonly IAdministratorElectronicProductsServiceContract _administratorClient;
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Shared runner that wraps every client call made by this class.
        /// </summary>
        private readonly WebJobRunner _webJobRunner;

        public ElectronicProductsMappingDispatcher(IAdministratorElectronicProductsServiceContract administratorClient, IApplicationContextService applicationContextService, WebJobRunner webJobRunner)
        {
            _administratorClient = administratorClient;
            _applicationContextService = applicationContextService;
            _webJobRunner = webJobRunner;
        }

        public Task<IReadOnlyList<ExistingElectronicProductMappingSo>> GetAllElectronicProductMappingsAsync()
        {
            return _webJobRunner.RunWithTokenRefreshAsync(() =>
            {
                // Read inside the lambda rather than before the runner call, so the token comes
                // from the session at the moment the client request is built.
                string accessToken = _applicationContextService.Session.AccessToken.GetData();
                return _administratorClient.GetAllElectronicProductMappings(accessToken);
            }, new List<ExistingElectronicProductMappingSo>());
        }

        public Task<IReadOnlyList<ElectronicProductIdentitySo>> GetAllElectronicProductIdentitiesAsync()
        {
            return _webJobRunner.RunWithTokenRefreshAsync(() =>
            {
                string accessToken = _applicationContextService.Session.AccessToken.GetData();
                return _administratorClient.GetElectronicProducts(accessToken);

            }, new List<ElectronicProductIdentitySo>());
        }

        /// <summary>
        /// Packs the DTO and the token into one message object, whereas the list reads pass the
        /// token to the client as a bare string.
        /// </summary>
        public async Task<CreateElectronicProductMappingReply> Create(NewElectronicProductMappingSo dto)
        {
            return await _webJobRunner.RunWithTokenRefreshAsync(() =>
            {
                CreateElectronicProductMappingMessage message = new CreateElectronicProductMappingMessage()
                {
                    Data = dto,
                    AccessToken = _applicationContextService.Session.AccessToken.GetData()
                };
                return _administratorClient.CreateElectronicProductMapping(message);

            });
        }

        /// <summary>
        /// The nullable result is whatever the client's UpdateElectronicProductMapping returns,
        /// either a validation error or null.
        /// </summary>
        public async Task<ElectronicProductMappingValidationError?> Update(ExistingElectronicProductMappingSo dto)
        {
            return await _webJobRunner.RunWithTokenRefreshAsync(() =>
            {
                UpdateElectronicProductMappingMessage message = new UpdateElectronicProductMappingMessage()
                {
                    Data = dto,
                    AccessToken = _applicationContextService.Session.AccessToken.GetData()
                };
                return _administratorClient.UpdateElectronicProductMapping(message);

            });
        }

        /// <summary>
        /// Only the mapping id is sent, not a full DTO, and the bool is the client's delete reply
        /// passed back unchanged.
        /// </summary>
        public async Task<bool> DeleteAsync(int electronicProductMappingId)
        {
            return await _webJobRunner.RunWithTokenRefreshAsync(() =>
            {
                DeleteElectronicProductMappingMessage message = new DeleteElectronicProductMappingMessage
                {
                    Id = electronicProductMappingId,
                    AccessToken = _applicationContextService.Session.AccessToken.GetData()
                };
                return _administratorClient.DeleteElectronicProductMapping(message);
            });
        }
    }
}
