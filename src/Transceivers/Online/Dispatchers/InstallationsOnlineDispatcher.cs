using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;
using DataModel.Misc.CreateNewInstallation;
using OnlineSOs.Messages.Installations;
using OnlineSOUtils.Conversions;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Replies;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Installation reads on the business installations service; pages, field edits, names and
    /// creation on the administrator one.
    /// </summary>
    public class InstallationsOnlineDispatcher : OnlineDispatcherBase<IInstallationsServiceContract>, IInstallationTransceiverDispatcher
    {
        private IAdministratorInstallationsServiceContract _administratorClient;

        public InstallationsOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null, null)
        {
        }

        /// <param name="client">The services to call; null builds them from the endpoint manager on first use.</param>
        public InstallationsOnlineDispatcher(IClassFactory classFactory, IInstallationsServiceContract client, IAdministratorInstallationsServiceContract administratorClient)
            : base(classFactory, client, f => f.CreateInstallationsService())
        {
            _administratorClient = administratorClient;
        }

        private IAdministratorInstallationsServiceContract AdministratorClient
        {
            get { return _administratorClient ?? (_administratorClient = new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateAdministratorInstallationsService()); }
        }

        public IInstallationsRangeInformation GetInstallationsRange(int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = AdministratorClient.GetInstallationsRange(new GetInstallationsRangeServerMessage { AccessToken = GetAccessToken(), RangeFrom = rangeFrom, RangeTo = rangeTo });
                var range = new InstallationsRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalInstallations);
                if (reply.Installations != null)
                    range.Installations.AddRange(reply.Installations.ConvertAll(InstallationSOConversions.InstallationSOToInstallation));
                return range;
            }, null, JobType.DispatcherGetInstallationsRange);
        }

        public IInstallation GetInstallationByID(int idInstallation)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var installationSO = Client.GetInstallationByID(new GetInstallationByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation });
                return installationSO == null ? null : InstallationSOConversions.InstallationSOToInstallation(installationSO);
            }, null, JobType.DispatcherGetInstallationByID);
        }

        public int SetInstallationField(int idInstallation, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => AdministratorClient.SetInstallationField(new SetInstallationFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientInstallationsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientInstallationsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetInstallationField);
        }

        /// <summary>
        /// One express installation call creates the installation, its rights, its first user, its
        /// reseller and its key; every part of the reply that is there is converted.
        /// </summary>
        public Task<ICreateNewInstallationResult> CreateNewInstallationAsync(ICreateNewExpressInstallationInfo newInstallationData,
                IInstallationRights newInstallationRights, ICreateNewInstallationUserInformation newUserData,
                ICreateNewInstallationResellerInformation newResellerData)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<ICreateNewInstallationResult>(() =>
            {
                var reply = AdministratorClient.CreateNewExpressInstallation(new CreateNewInstallationServerMessage
                {
                    AccessToken = GetAccessToken(),
                    Username = newUserData.Username,
                    UserLanguage = newUserData.Language,
                    InstallationName = newInstallationData.Name,
                    InstallationNotes = newInstallationData.Notes,
                    ResellerName = newResellerData.Name,
                    ResellerMobilePhone = newResellerData.MobilePhone,
                    ResellerMobilePhonePrefix = newResellerData.MobilePhonePrefix,
                    ResellerEmail = newResellerData.Email,
                    ResellerCountryCode = newResellerData.CountryCode,
                    ResellerNumber = newResellerData.ResellerNumber,
                    InstallationRights = InstallationRightsSOConversions.InstallationRightsToInstallationRightsSO(newInstallationRights)
                });
                var result = new CreateNewInstallationResult
                {
                    User = reply.User == null ? null : UsersSOConversions.UserSOToUser(reply.User),
                    Installation = reply.Installation == null ? null : InstallationSOConversions.InstallationSOToInstallation(reply.Installation),
                    Reseller = reply.Reseller == null ? null : ResellerSOConversions.ResellerSOToReseller(reply.Reseller),
                    AAKey = reply.AAKey == null ? null : AAKeySOConversions.AAKeySOToAAKey(reply.AAKey)
                };
                if (reply.InstallationRights != null)
                {
                    result.InstallationRights = ClassFactory.Services.Customization.GenerateInstallationRights();
                    InstallationRightsSOConversions.InstallationRightsSOToInstallationRights(reply.InstallationRights, result.InstallationRights);
                }
                return result;
            }, null, JobType.DispatcherCreateNewInstallationAsync));
        }

        public Task<List<IInstallationNameInformation>> GetInstallationNamesAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = AdministratorClient.GetInstallationNames(new GetInstallationNamesServerMessage { AccessToken = GetAccessToken() });
                return reply?.Installations?.ConvertAll<IInstallationNameInformation>(i => new InstallationNameInformation { ID = i.ID, Name = i.Name })
                    ?? new List<IInstallationNameInformation>();
            }, null, JobType.DispatcherGetInstallationNamesAsync));
        }

        public IEntityList<IInstallation> GetAllInstallations()
        {
            throw new NotSupportedException("No service operation lists all installations (GetAllInstallations).");
        }

        public Task SetInstallationAsync(IInstallation installation)
        {
            throw new NotSupportedException("No service operation saves a whole installation (SetInstallation).");
        }

        public Task<IInstallation> GetInstallationByTypeAsync(InstallationType installationType)
        {
            throw new NotSupportedException("No service operation reads an installation by type (GetInstallationByType).");
        }

        public Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCodeAsync(AACompanyCode companyCode)
        {
            throw new NotSupportedException("No service operation lists the installations of a company code (GetInstallationsByAACompanyCode).");
        }
    }
}
