/*
 * Declares reading and writing of configuration groups: the email server, preselected electronic
 * products, the DCS connection and deployment environment, CLIQ preparation settings and automatic
 * backup settings. Each group has a getter that returns an interface-typed data object and a
 * setter that takes the caller's recordVersion. Some groups offer both a synchronous and a
 * Task-based form. Field-level setters pick the field by an int id and pass the old and new values
 * as object. Defaults, DCS settings and preselected products can also be applied in bulk for one
 * AACompanyCode.
 */
using Interfaces.Services.ConfigurationService;
using System.Threading.Tasks;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Configuration;
using Interfaces.Collections;
using Types.ElectronicProducts;
using System.Collections.Generic;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IConfigurationEntityContainer
    {
        void ClearData();

        Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync();

        IConfigurationDataEmailServer GetConfigurationDataEmailServer();

        /// <summary>
        /// Replaces the whole email server configuration object under one recordVersion, rather
        /// than setting one field by idField as the CLIQ and backup setters do.
        /// </summary>
        Task<int> SetConfigurationDataEmailServerAsync(
            int recordVersion,
            IConfigurationDataEmailServer emailServerConfiguration);

        /// <summary>
        /// Takes the address and port directly instead of a stored configuration object, and
        /// reports the outcome only as a bool.
        /// </summary>
        Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort);

        IConfigurationDataPreselectedElectronicProducts GetConfigurationDataPreselectedElectronicProducts();

        /// <summary>
        /// Picks the preselection slot by idFieldPreselectedElectronicProduct and passes both the
        /// old and the new product id.
        /// </summary>
        Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct, int oldElectronicProductID, int newElectronicProductID);

        Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProducts(PreselectedElectronicProductType preselectedElectronicProductType);

        IConfigurationDataDCS GetConfigurationDataDCS();

        int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration);
        
        int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment);

        Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync();

        List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments();

        Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync();

        IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings();

        /// <summary>
        /// oldValue and newValue are typed as object, so the caller must supply values that fit the
        /// field chosen by idField.
        /// </summary>
        Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);

        int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue);

        IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings();

        Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);

        Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode);

        Task UpdateDCSSettingsAsync(string url, byte[] certificateID, AACompanyCode aaCompanyCode);

        /// <summary>
        /// Takes one product for each preselection kind, seven in all, plus the company code they
        /// apply to.
        /// </summary>
        Task SetPreSelectedElectronicProductsAsync(IElectronicProduct PreselectedAAKeyElectronicProduct,
                                                         IElectronicProduct PreselectedCLIQGo_KeyElectronicProduct,
                                                         IElectronicProduct PreselectedCLIQGo_CylinderElectronicProduct,
                                                         IElectronicProduct PreselectedCKeyElectronicProduct,
                                                         IElectronicProduct PreselectedDynamicKeyElectronicProduct,
                                                         IElectronicProduct PreselectedNormalKeyElectronicProduct,
                                                         IElectronicProduct PreselectedCylinderElectronicProduct,
                                                         AACompanyCode aaCompanyCode);
    }
}
