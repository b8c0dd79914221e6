using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Functionality;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.UI.Configuration;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOUtils.Conversions;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types;
using Types.ElectronicProducts;
using Types.General;
using UIModel.Replies;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Installation rights, user and computer setup options and the server configuration, over the
    /// business installation rights, setup options and configuration services and their
    /// administrator counterparts. The time zone service checks the computer's time zone.
    /// </summary>
    public class CustomizationOnlineDispatcher : OnlineDispatcherBase<IAdministratorConfigurationServiceContract>, ICustomizationTransceiverDispatcher
    {
        private readonly ITimeZoneService _timeZoneService;
        private IInstallationRightsServiceContract _installationRightsClient;
        private IAdministratorInstallationRightsServiceContract _administratorInstallationRightsClient;
        private ISetupOptionsServiceContract _setupOptionsClient;
        private IConfigurationServiceContract _configurationClient;

        public CustomizationOnlineDispatcher(IClassFactory classFactory, ITimeZoneService timeZoneService) : this(classFactory, timeZoneService, null)
        {
        }

        /// <param name="client">The administrator configuration service; null builds it, and the other services, from the endpoint manager on first use.</param>
        public CustomizationOnlineDispatcher(IClassFactory classFactory, ITimeZoneService timeZoneService, IAdministratorConfigurationServiceContract client)
            : base(classFactory, client, f => f.CreateAdministratorConfigurationService())
        {
            _timeZoneService = timeZoneService;
        }

        private IInstallationRightsServiceContract InstallationRightsClient
        {
            get { return _installationRightsClient ?? (_installationRightsClient = Factory.CreateInstallationRightsService()); }
        }

        private IAdministratorInstallationRightsServiceContract AdministratorInstallationRightsClient
        {
            get { return _administratorInstallationRightsClient ?? (_administratorInstallationRightsClient = Factory.CreateAdministratorInstallationRightsService()); }
        }

        private ISetupOptionsServiceContract SetupOptionsClient
        {
            get { return _setupOptionsClient ?? (_setupOptionsClient = Factory.CreateSetupOptionsService()); }
        }

        private IConfigurationServiceContract ConfigurationClient
        {
            get { return _configurationClient ?? (_configurationClient = Factory.CreateConfigurationService()); }
        }

        private IInstallationRights ToInstallationRights(OnlineSOs.Entities.InstallationRightsSO rightsSO)
        {
            if (rightsSO == null)
                return null;
            var rights = ClassFactory.Services.Customization.GenerateInstallationRights();
            InstallationRightsSOConversions.InstallationRightsSOToInstallationRights(rightsSO, rights);
            return rights;
        }

        private Task<T> RunAsync<T>(Func<T> call, JobType? jobType = null)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(call, default(T), jobType));
        }

        public IInstallationRights GetInstallationRightsByID(int idInstallation)
        {
            return Runner.RunWithTokenRefresh(() => ToInstallationRights(InstallationRightsClient.GetInstallationRightsByID(
                new GetInstallationRightsByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation })),
                null, JobType.DispatcherGetInstallationRightsByID);
        }

        /// <summary>
        /// Only the new value goes to the server; the reply is the whole updated rights.
        /// </summary>
        public Task<IInstallationRights> SetInstallationRightFieldAsync(int idInstallation, int recordVersion, object oldValue, object newValue, InstallationRightId rightId)
        {
            return RunAsync(() => ToInstallationRights(AdministratorInstallationRightsClient.SetInstallationRightField(new SetInstallationRightFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                RecordVersion = recordVersion,
                IdRight = rightId,
                NewValue = ClientInstallationRightsGetSetValueFieldEncoderDecoder.EncodeValueField(newValue, rightId)
            })), JobType.DispatcherSetInstallationRightFieldAsync);
        }

        public IInstallationSetupOptionsCombinedData LoadInstallationSetupOptions(int idInstallation)
        {
            throw new NotSupportedException("No service operation reads the setup options of an installation (GetInstallationSetupOptions).");
        }

        public Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation, IInstallationSetupOptionsCombinedData data)
        {
            throw new NotSupportedException("No service operation saves the setup options of an installation (SetInstallationSetupOptions).");
        }

        /// <summary>
        /// The server reads the options of the session's user; the ids are not sent.
        /// </summary>
        public Task<IUserSetupOptionsCombinedData> LoadUserSetupOptionsAsync(int idInstallation, int idUser)
        {
            return RunAsync(() =>
            {
                IUserSetupOptionsCombinedData data = new UserSetupOptionsCombinedData();
                SetupOptionsSOConversions.UserSetupOptionsSOToUserSetupOptions(
                    SetupOptionsClient.GetUserSetupOptions(new GetUserSetupOptionsServerMessage { AccessToken = GetAccessToken() }), ref data);
                return data;
            }, JobType.DispatcherLoadUserSetupOptionsAsync);
        }

        public Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value)
        {
            return RunAsync(() =>
            {
                SetupOptionsClient.SetUserSetupOptionsField(new SetUserSetupOptionsFieldServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDField = idField,
                    Value = ClientSetupOptionsGetSetValueFieldEncoderDecoder.EncodeUserSetupOptionsValueField(idField, value)
                });
                return true;
            }, JobType.DispatcherSaveUserSetupOptionsFieldAsync);
        }

        /// <summary>
        /// The computer's time zone must be one the time zone service knows.
        /// </summary>
        public Task<IComputerSetupOptionsCombinedData> LoadComputerSetupOptionsAsync(string idComputer)
        {
            return RunAsync(() =>
            {
                IComputerSetupOptionsCombinedData data = new ComputerSetupOptionsCombinedData();
                SetupOptionsSOConversions.ComputerSetupOptionsSOToComputerSetupOptions(
                    SetupOptionsClient.GetComputerSetupOptions(new GetComputerSetupOptionsServerMessage { AccessToken = GetAccessToken(), IDComputer = idComputer }),
                    _timeZoneService, ref data);
                return data;
            }, JobType.DispatcherLoadComputerSetupOptionsAsync);
        }

        public Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value)
        {
            return RunAsync(() =>
            {
                SetupOptionsClient.SetComputerSetupOptionsField(new SetComputerSetupOptionsFieldServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDComputer = idComputer,
                    IDField = idField,
                    Value = ClientSetupOptionsGetSetValueFieldEncoderDecoder.EncodeComputerSetupOptionsValueField(idField, value)
                });
                return true;
            }, JobType.DispatcherSaveComputerSetupOptionsFieldAsync);
        }

        public Task SaveLocalPDComputerSetupOptionsAsync(string idComputer, int port, int speed)
        {
            return RunAsync(() =>
            {
                SetupOptionsClient.SetLocalPDComputerSetupOptions(new SetLocalPDComputerSetupOptionsServerMessage { AccessToken = GetAccessToken(), IDComputer = idComputer, Port = port, Speed = speed });
                return true;
            }, JobType.DispatcherSaveLocalPDComputerSetupOptionsAsync);
        }

        public Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync()
        {
            return Task.Run(() => GetConfigurationDataEmailServer());
        }

        public IConfigurationDataEmailServer GetConfigurationDataEmailServer()
        {
            return Runner.RunWithTokenRefresh(() => ConfigurationDataSOConversions.EmailServerSOToEmailServer(
                ConfigurationClient.GetEmailServerConfiguration(new GetConfigurationDataEmailServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetConfigurationDataEmailServerAsync);
        }

        public Task<int> SetConfigurationDataEmailServerAsync(int recordVersion, IConfigurationDataEmailServer emailServerConfiguration)
        {
            return RunAsync(() => Client.SetEmailServerConfiguration(new SetConfigurationDataEmailServerMessage
            {
                AccessToken = GetAccessToken(),
                ServerName = emailServerConfiguration.EmailServer,
                ServerPort = emailServerConfiguration.EmailServerPort,
                ServerUsername = emailServerConfiguration.EmailServerUsername,
                ServerPassword = emailServerConfiguration.EmailServerPassword?.GetData(),
                RecordVersion = recordVersion
            }), JobType.DispatcherSetConfigurationDataEmailServerAsync);
        }

        public IConfigurationDataPreselectedElectronicProducts GetConfigurationDataPreselectedElectronicProducts()
        {
            return Runner.RunWithTokenRefresh(() => ConfigurationDataSOConversions.PreselectedElectronicProductsSOToPreselectedElectronicProducts(
                ConfigurationClient.GetPreselectedElectronicProductsConfiguration(new GetConfigurationDataPreselectedElectronicProductsServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetConfigurationDataPreselectedElectronicProducts);
        }

        public Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct, int oldElectronicProductID, int newElectronicProductID)
        {
            return RunAsync(() => Client.SetPreselectedElectronicProductFieldConfiguration(new SetConfigurationDataPreselectedElectronicProductServerMessage
            {
                AccessToken = GetAccessToken(),
                IDFieldPreselectedElectronicProduct = idFieldPreselectedElectronicProduct,
                RecordVersion = recordVersion,
                OldIDElectronicProduct = oldElectronicProductID,
                NewIDElectronicProduct = newElectronicProductID
            }), JobType.DispatcherSetConfigurationDataPreselectedElectronicProductAsync);
        }

        public IConfigurationDataDCS GetConfigurationDataDCS()
        {
            return Runner.RunWithTokenRefresh(() => ConfigurationDataSOConversions.DCSSettingsSOToDCSSettings(
                Client.GetDCSConfiguration(new GetConfigurationDataDCSMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetConfigurationDataDCSAsync);
        }

        public int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetDCSConnectionConfiguration(new SetConnectionConfigurationDataDCSServerMessage
            {
                AccessToken = GetAccessToken(),
                URL = dcsConfiguration.DCSURL,
                CertificateID = dcsConfiguration.DCSCertificateID,
                RecordVersion = recordVersion
            }), 0, JobType.DispatcherSetConfigurationDataDCSAsync);
        }

        public int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetDCSDeploymentEnvironment(new SetDCSDeploymentEnvironmentServerMessage
            {
                AccessToken = GetAccessToken(),
                URL = dcsDeploymentEnvironment.URL,
                Description = dcsDeploymentEnvironment.Description,
                RecordVersion = recordVersion
            }), 0);
        }

        public Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort)
        {
            return RunAsync(() => Client.TestEmailServerConnection(new TestEmailServerConnectionServerMessage
            {
                AccessToken = GetAccessToken(),
                SmtpServerAddress = smtpServerAddress,
                SmtpServerPort = smtpServerPort
            }), JobType.DispatcherTestEmailServerConnection);
        }

        public Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync()
        {
            return RunAsync(() => Client.GetValidCertificatesForDCS(new GetValidCertificatesForDCSServerMessage { AccessToken = GetAccessToken() })
                ?.Certificates?.ConvertAll(ConfigurationDataSOConversions.CertificateInformationSOToCertificateInformation) ?? new List<ICertificateInformation>(),
                JobType.DispatcherGetValidCertificatesForDCSAsync);
        }

        public List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments()
        {
            return Runner.RunWithTokenRefresh(() => Client.GetDCSDeploymentEnvironments(new GetDCSDeploymentEnvironmentsServerMessage { AccessToken = GetAccessToken() })
                ?.DeploymentEnvironments?.ConvertAll(ConfigurationDataSOConversions.DCSDeploymentEnvironmentInformationSOToDCSDeploymentEnvironmentInformation)
                ?? new List<IDCSDeploymentEnvironmentInformation>(), null);
        }

        public Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProductsAsync(PreselectedElectronicProductType preselectedElectronicProductType)
        {
            return RunAsync(() =>
            {
                var reply = Client.GetValidPreselectedElectronicProducts(new GetValidPreselectedElectronicProductsServerMessage
                {
                    AccessToken = GetAccessToken(),
                    PreselectedElectronicProductType = PreselectedElectronicProductSOConversions.PreselectedElectronicProductTypeToPreselectedElectronicProductTypeSO(preselectedElectronicProductType)
                });
                var products = ClassFactory.Entities.GenerateEntityList<IElectronicProduct>();
                if (reply?.ValidElectronicProducts != null)
                    reply.ValidElectronicProducts.ForEach(p => products.Add(ElectronicProductSOConversions.ElectronicProductSOToElectronicProduct(p)));
                return ClassFactory.Entities.GenerateEntityView(products);
            });
        }

        public Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync()
        {
            return Task.Run(() => GetConfigurationDataCLIQPreparationSettings());
        }

        public IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings()
        {
            return Runner.RunWithTokenRefresh(() => ConfigurationDataSOConversions.CLIQPreparationSettingsSOToCLIQPreparationSettings(
                Client.GetCLIQPreparationSettingsConfiguration(new GetConfigurationDataCLIQPreparationSettingsServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetConfigurationDataCLIQPreparationSettingsAsync);
        }

        public Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => SetConfigurationDataCLIQPreparationSettings(recordVersion, idField, oldValue, newValue));
        }

        public int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetCLIQPreparationSettingsFieldConfiguration(new SetConfigurationDataCLIQPreparationSettingsServerMessage
            {
                AccessToken = GetAccessToken(),
                IDField = idField,
                RecordVersion = recordVersion,
                OldValue = EncodeCLIQPreparationSetting(idField, oldValue),
                NewValue = EncodeCLIQPreparationSetting(idField, newValue)
            }), 0, JobType.DispatcherSetConfigurationDataCLIQPreparationSettings);
        }

        /// <summary>
        /// A setting is the id of a downloader, bootloader or firmware, or the flag that forces the
        /// firmware download.
        /// </summary>
        private static string EncodeCLIQPreparationSetting(int idField, object value) =>
            idField == (int)GetSetValueFieldEncodersDecoders.FieldIDs.CLIQPreparationSettingsField.ForceDownloadFirmware
                ? ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value)
                : value.ToString();

        public IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings()
        {
            return Runner.RunWithTokenRefresh(() => ConfigurationDataSOConversions.AutomaticBackupSettingsSOToAutomaticBackupSettings(
                Client.GetAutomaticBackupSettingsConfiguration(new GetConfigurationDataAutomaticBackupSettingsServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetConfigurationDataAutomaticBackupSettings);
        }

        public Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            return RunAsync(() => Client.SetConfigurationDataAutomaticBackupSettings(new SetConfigurationDataAutomaticBackupSettingsFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDField = idField,
                RecordVersion = recordVersion,
                OldValue = ClientConfigurationGetSetValueFieldEncoderDecoder.EncodeAutomaticBackupValueField(idField, oldValue),
                NewValue = ClientConfigurationGetSetValueFieldEncoderDecoder.EncodeAutomaticBackupValueField(idField, newValue)
            }), JobType.DispatcherSetConfigurationDataAutomaticBackupSettingsFieldAsync);
        }

        public Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode)
        {
            throw new NotSupportedException("No service operation sets the default configuration of a company code (SetDefaultConfiguration).");
        }

        public Task UpdateDCSSettingsAsync(string url, byte[] certificateID, AACompanyCode aaCompanyCode)
        {
            throw new NotSupportedException("No service operation sets the DCS settings of a company code (UpdateDCSSettings).");
        }

        public Task SetPreSelectedElectronicProductsAsync(IElectronicProduct PreselectedAAKeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_KeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_CylinderElectronicProduct,
            IElectronicProduct PreselectedCKeyElectronicProduct,
            IElectronicProduct PreselectedDynamicKeyElectronicProduct,
            IElectronicProduct PreselectedNormalKeyElectronicProduct,
            IElectronicProduct PreselectedCylinderElectronicProduct,
            AACompanyCode aaCompanyCode)
        {
            throw new NotSupportedException("No service operation sets the preselected products of a company code (SetPreSelectedElectronicProducts).");
        }
    }
}
