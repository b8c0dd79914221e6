using System.Collections.Generic;
using System.Threading.Tasks;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Interfaces.Services.Configuration;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Configuration;
using Types.ElectronicProducts;
using Types.General;

namespace CustomizationServices.ConfigurationService
{
    /// <summary>
    /// The installation's configuration, read and written through the configuration entity
    /// container of the customization data container. Each section read is kept as the
    /// ConfigurationData; a write drops the kept section, so the next read fetches it again.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private readonly IClassFactory _classFactory;
        private readonly Sections _data;
        private IConfigurationDataDCS _dcs;
        private IConfigurationDataPreselectedElectronicProducts _preselectedElectronicProducts;
        private IConfigurationDataEmailServer _emailServer;
        private IConfigurationDataAutomaticBackupSettings _automaticBackups;
        private readonly IConfigurationDataSecureDatabase _secureDatabase = new ConfigurationDataSecureDatabase();

        public ConfigurationService(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            _data = new Sections(this);
        }

        private IConfigurationEntityContainer Container =>
            _classFactory.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>().GetEntityContainer<IConfigurationEntityContainer>();

        public IConfigurationData ConfigurationData => _data;

        public IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformation => _data.DCS?.DeploymentEnvironment;

        public async Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync() =>
            _emailServer = await Container.GetConfigurationDataEmailServerAsync();

        public IConfigurationDataEmailServer GetConfigurationDataEmailServer() =>
            _emailServer = Container.GetConfigurationDataEmailServer();

        public async Task<int> SetConfigurationDataEmailServerAsync(int recordVersion, IConfigurationDataEmailServer emailServerConfiguration)
        {
            int version = await Container.SetConfigurationDataEmailServerAsync(recordVersion, emailServerConfiguration);
            _emailServer = null;
            return version;
        }

        public Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort) =>
            Container.TestEmailServerConnection(smtpServerAddress, smtpServerPort);

        public Task<IConfigurationDataPreselectedElectronicProducts> GetConfigurationDataPreselectedElectronicProductsAsync() =>
            Task.Run(() => GetConfigurationDataPreselectedElectronicProducts());

        private IConfigurationDataPreselectedElectronicProducts GetConfigurationDataPreselectedElectronicProducts() =>
            _preselectedElectronicProducts = Container.GetConfigurationDataPreselectedElectronicProducts();

        public async Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct, int oldElectronicProductID, int newElectronicProductID)
        {
            int version = await Container.SetConfigurationDataPreselectedElectronicProductAsync(recordVersion, idFieldPreselectedElectronicProduct, oldElectronicProductID, newElectronicProductID);
            _preselectedElectronicProducts = null;
            return version;
        }

        public Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProducts(PreselectedElectronicProductType preselectedElectronicProductType) =>
            Container.GetValidPreselectedElectronicProducts(preselectedElectronicProductType);

        public IConfigurationDataDCS GetConfigurationDataDCS() => _dcs = Container.GetConfigurationDataDCS();

        public int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration)
        {
            int version = Container.SetConfigurationDataDCSConnection(recordVersion, dcsConfiguration);
            _dcs = null;
            return version;
        }

        public int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment)
        {
            int version = Container.SetDCSDeploymentEnvironment(recordVersion, dcsDeploymentEnvironment);
            _dcs = null;
            return version;
        }

        public Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync() => Container.GetValidCertificatesForDCSAsync();

        public List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments() => Container.GetDCSDeploymentEnvironments();

        public Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync() =>
            Container.GetConfigurationDataCLIQPreparationSettingsAsync();

        public IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings() =>
            Container.GetConfigurationDataCLIQPreparationSettings();

        public Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue) =>
            Container.SetConfigurationDataCLIQPreparationSettingsAsync(recordVersion, idField, oldValue, newValue);

        public int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue) =>
            Container.SetConfigurationDataCLIQPreparationSettings(recordVersion, idField, oldValue, newValue);

        public Task<IConfigurationDataAutomaticBackupSettings> GetConfigurationDataAutomaticBackupSettingsAsync() =>
            Task.Run(() => GetConfigurationDataAutomaticBackupSettings());

        public IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings() =>
            _automaticBackups = Container.GetConfigurationDataAutomaticBackupSettings();

        public async Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue)
        {
            int version = await Container.SetConfigurationDataAutomaticBackupSettingsAsync(recordVersion, idField, oldValue, newValue);
            _automaticBackups = null;
            return version;
        }

        public async Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode)
        {
            await Container.SetDefaultConfigurationAsync(aaCompanyCode);
            _data.Clear();
        }

        public async Task UpdateDCSSettingsAsync(string url, byte[] certificateID, AACompanyCode aaCompanyCode)
        {
            await Container.UpdateDCSSettingsAsync(url, certificateID, aaCompanyCode);
            _dcs = null;
        }

        public async Task SetPreSelectedElectronicProductsAsync(IElectronicProduct PreselectedAAKeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_KeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_CylinderElectronicProduct,
            IElectronicProduct PreselectedCKeyElectronicProduct,
            IElectronicProduct PreselectedDynamicKeyElectronicProduct,
            IElectronicProduct PreselectedNormalKeyElectronicProduct,
            IElectronicProduct PreselectedCylinderElectronicProduct,
            AACompanyCode aaCompanyCode)
        {
            await Container.SetPreSelectedElectronicProductsAsync(PreselectedAAKeyElectronicProduct, PreselectedCLIQGo_KeyElectronicProduct,
                PreselectedCLIQGo_CylinderElectronicProduct, PreselectedCKeyElectronicProduct, PreselectedDynamicKeyElectronicProduct,
                PreselectedNormalKeyElectronicProduct, PreselectedCylinderElectronicProduct, aaCompanyCode);
            _preselectedElectronicProducts = null;
        }

        /// <summary>
        /// The sections as last read; one not read yet, or dropped by a write, is read on access.
        /// The secure database section has no read of its own and stays as it was made.
        /// </summary>
        private class Sections : IConfigurationData
        {
            private readonly ConfigurationService _service;

            public Sections(ConfigurationService service)
            {
                _service = service;
            }

            public IConfigurationDataDCS DCS => _service._dcs ?? _service.GetConfigurationDataDCS();
            public IConfigurationDataPreselectedElectronicProducts PreselectedElectronicProducts =>
                _service._preselectedElectronicProducts ?? _service.GetConfigurationDataPreselectedElectronicProducts();
            public IConfigurationDataEmailServer EmailServer => _service._emailServer ?? _service.GetConfigurationDataEmailServer();
            public IConfigurationDataSecureDatabase SecureDatabase => _service._secureDatabase;
            public IConfigurationDataAutomaticBackupSettings AutomaticBackups =>
                _service._automaticBackups ?? _service.GetConfigurationDataAutomaticBackupSettings();

            public void Clear()
            {
                _service._dcs = null;
                _service._preselectedElectronicProducts = null;
                _service._emailServer = null;
                _service._automaticBackups = null;
            }
        }
    }
}
