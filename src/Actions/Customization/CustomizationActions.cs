using System.Threading.Tasks;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.Configuration;
using MessagesManager.Messages.Customization;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.FrameManager;
using OnlineSOs.Misc;
using Types.Views;

namespace Actions.Customization
{
    /// <summary>
    /// The frames the main window shows, and the installation's configuration: the DCS
    /// connection, the e-mail server, the preselected electronic products and the CLIQ
    /// preparation settings.
    /// </summary>
    public class CustomizationActions : ActionBase, ICustomizationActions
    {
        private readonly IClassFactory _classFactory;

        public CustomizationActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private IConfigurationService ConfigurationService => _classFactory.Managers.ServiceManager().GetService<IConfigurationService>();

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        public void ShowFrame(FrameType frameType)
        {
            MessageManager.Send(new ShowFrameMessage(frameType));
        }

        /// <summary>
        /// The address and certificate are sent when they changed, the deployment environment when
        /// it changed, each under the record version the one before left; the settings as they now
        /// stand are then announced.
        /// </summary>
        public void UpdateDCSSettings(string url, byte[] certificateID, bool DCSURLOrDescriptionChanged, bool DCSDeploymentEnvironmentChanged, IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformation, bool closeView, int recordVersion)
        {
            IConfigurationService configuration = ConfigurationService;
            try
            {
                if (DCSURLOrDescriptionChanged)
                {
                    recordVersion = configuration.SetConfigurationDataDCSConnection(recordVersion, new ConfigurationDataDCS { DCSURL = url, DCSCertificateID = certificateID });
                }

                if (DCSDeploymentEnvironmentChanged)
                {
                    configuration.SetDCSDeploymentEnvironment(recordVersion, DCSDeploymentEnvironmentInformation);
                }
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleDCSSettingsConflict(configuration.GetConfigurationDataDCS());
                return;
            }

            MessageManager.Send(new DCSSettingsChangedMessage(configuration.GetConfigurationDataDCS()));
            if (closeView)
            {
                MessageManager.Send(new CloseViewMessage(ViewType.UpdateDCS));
            }
        }

        public async Task UpdateEmailServerInformationAsync(string emailServerUsername, ProtectedString emailServerPassword, string emailServer, int emailServerPort, int recordVersion)
        {
            var emailServerConfiguration = ConfigurationService.GetConfigurationDataEmailServer();
            emailServerConfiguration.EmailServerUsername = emailServerUsername;
            emailServerConfiguration.EmailServerPassword = emailServerPassword;
            emailServerConfiguration.EmailServer = emailServer;
            emailServerConfiguration.EmailServerPort = emailServerPort;
            try
            {
                emailServerConfiguration.RecordVersion = await ConfigurationService.SetConfigurationDataEmailServerAsync(recordVersion, emailServerConfiguration);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleEmailConfigurationConflict(ConfigurationService.GetConfigurationDataEmailServer());
                return;
            }

            MessageManager.Send(new CloseViewMessage(ViewType.EmailConfigurationCard));
        }

        /// <summary>
        /// A product that is not set is sent as id 0.
        /// </summary>
        public async Task SetPreSelectedElectronicProductsAsync(int recordVersion, int preselectedElectronicProductTypeIndex, IElectronicProduct oldElectronicProduct, IElectronicProduct newElectronicProduct)
        {
            try
            {
                await ConfigurationService.SetConfigurationDataPreselectedElectronicProductAsync(recordVersion, preselectedElectronicProductTypeIndex, oldElectronicProduct?.ID ?? 0, newElectronicProduct?.ID ?? 0);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandlePreSelectedElectronicProductsConfigurationConflict(await ConfigurationService.GetConfigurationDataPreselectedElectronicProductsAsync());
                return;
            }

            MessageManager.Send(new PreSelectedElectronicProductSavedMessage());
        }

        public Task TestEmailServerConnection(string smtpServerAddress, int smtpServerPort)
        {
            return ConfigurationService.TestEmailServerConnection(smtpServerAddress, smtpServerPort);
        }

        /// <summary>
        /// A CLIQ preparation setting saved is announced, so that its card reads the settings again
        /// under the record version the save left.
        /// </summary>
        public async Task SetCLIQPreparationFieldAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            await ConfigurationService.SetConfigurationDataCLIQPreparationSettingsAsync(recordVersion, idField, oldValue, newValue);
            MessageManager.Send(new PreSelectedFirmwareDownloaderSavedMessage());
        }

        public void SetCLIQPreparationForceFieldAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            ConfigurationService.SetConfigurationDataCLIQPreparationSettings(recordVersion, idField, oldValue, newValue);
            MessageManager.Send(new PreSelectedFirmwareDownloaderSavedMessage());
        }
    }
}
