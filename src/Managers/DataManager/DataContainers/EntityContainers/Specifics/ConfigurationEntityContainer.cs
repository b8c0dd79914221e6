using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Configuration;
using Types.ElectronicProducts;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CustomizationDispatcher.
    /// </summary>
    public class ConfigurationEntityContainer : TransceiverEntityContainer, IConfigurationEntityContainer
    {
        public ConfigurationEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataEmailServerAsync();
        }

        public IConfigurationDataEmailServer GetConfigurationDataEmailServer()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataEmailServer();
        }

        public Task<int> SetConfigurationDataEmailServerAsync(int recordVersion, IConfigurationDataEmailServer emailServerConfiguration)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataEmailServerAsync(recordVersion, emailServerConfiguration);
        }

        public Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort)
        {
            return Transceiver.CustomizationDispatcher.TestEmailServerConnection(smtpServerAddress, smtpServerPort);
        }

        public IConfigurationDataPreselectedElectronicProducts GetConfigurationDataPreselectedElectronicProducts()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataPreselectedElectronicProducts();
        }

        public Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct, int oldElectronicProductID, int newElectronicProductID)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataPreselectedElectronicProductAsync(recordVersion, idFieldPreselectedElectronicProduct, oldElectronicProductID, newElectronicProductID);
        }

        public Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProducts(PreselectedElectronicProductType preselectedElectronicProductType)
        {
            return Transceiver.CustomizationDispatcher.GetValidPreselectedElectronicProductsAsync(preselectedElectronicProductType);
        }

        public IConfigurationDataDCS GetConfigurationDataDCS()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataDCS();
        }

        public int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataDCSConnection(recordVersion, dcsConfiguration);
        }

        public int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment)
        {
            return Transceiver.CustomizationDispatcher.SetDCSDeploymentEnvironment(recordVersion, dcsDeploymentEnvironment);
        }

        public Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync()
        {
            return Transceiver.CustomizationDispatcher.GetValidCertificatesForDCSAsync();
        }

        public List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments()
        {
            return Transceiver.CustomizationDispatcher.GetDCSDeploymentEnvironments();
        }

        public Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataCLIQPreparationSettingsAsync();
        }

        public IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataCLIQPreparationSettings();
        }

        public Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataCLIQPreparationSettingsAsync(recordVersion, idField, oldValue, newValue);
        }

        public int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataCLIQPreparationSettings(recordVersion, idField, oldValue, newValue);
        }

        public IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings()
        {
            return Transceiver.CustomizationDispatcher.GetConfigurationDataAutomaticBackupSettings();
        }

        public Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.CustomizationDispatcher.SetConfigurationDataAutomaticBackupSettingsAsync(recordVersion, idField, oldValue, newValue);
        }

        public Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode)
        {
            return Transceiver.CustomizationDispatcher.SetDefaultConfigurationAsync(aaCompanyCode);
        }

        public Task UpdateDCSSettingsAsync(string url, byte[] certificateID, AACompanyCode aaCompanyCode)
        {
            return Transceiver.CustomizationDispatcher.UpdateDCSSettingsAsync(url, certificateID, aaCompanyCode);
        }

        public Task SetPreSelectedElectronicProductsAsync(IElectronicProduct PreselectedAAKeyElectronicProduct, IElectronicProduct PreselectedCLIQGo_KeyElectronicProduct, IElectronicProduct PreselectedCLIQGo_CylinderElectronicProduct, IElectronicProduct PreselectedCKeyElectronicProduct, IElectronicProduct PreselectedDynamicKeyElectronicProduct, IElectronicProduct PreselectedNormalKeyElectronicProduct, IElectronicProduct PreselectedCylinderElectronicProduct, AACompanyCode aaCompanyCode)
        {
            return Transceiver.CustomizationDispatcher.SetPreSelectedElectronicProductsAsync(PreselectedAAKeyElectronicProduct, PreselectedCLIQGo_KeyElectronicProduct, PreselectedCLIQGo_CylinderElectronicProduct, PreselectedCKeyElectronicProduct, PreselectedDynamicKeyElectronicProduct, PreselectedNormalKeyElectronicProduct, PreselectedCylinderElectronicProduct, aaCompanyCode);
        }
    }
}
