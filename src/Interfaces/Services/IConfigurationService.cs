/*
 * Declares reading and writing of configuration sections: email server, preselected electronic
 * products, DCS connection and deployment environment, CLIQ preparation settings and automatic
 * backups. Writers take a record version; some replace a whole section object, others change one
 * field by ID with old and new values. Many getters come in sync and async pairs, and two
 * properties expose the whole configuration and a DCS deployment environment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Optional;
using Optional.Collections;
using Types;
using Types.General;

namespace Interfaces.Services
{
    using Collections;
    using Configuration;
    using ConfigurationService;
    using Entities.ElectronicProducts;
    using Interfaces.UI.Configuration;

    public interface IConfigurationService
    {
        Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync();

        IConfigurationDataEmailServer GetConfigurationDataEmailServer();

        /// <summary>
        /// Replaces the email server section as a whole object instead of by field ID, still tied
        /// to a record version.
        /// </summary>
        Task<int> SetConfigurationDataEmailServerAsync(int recordVersion, IConfigurationDataEmailServer emailServerConfiguration);

        /// <summary>
        /// Tests a connection from only an SMTP address and port; no credentials are passed.
        /// </summary>
        Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort);

        Task<IConfigurationDataPreselectedElectronicProducts> GetConfigurationDataPreselectedElectronicProductsAsync();

        /// <summary>
        /// Products are passed by integer ID, old and new, with a field ID choosing which
        /// preselected entry changes.
        /// </summary>
        Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct, int oldElectronicProductID, int newElectronicProductID);

        Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProducts(Types.ElectronicProducts.PreselectedElectronicProductType preselectedElectronicProductType);

        IConfigurationDataDCS GetConfigurationDataDCS();

        int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration);

        int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment);

        Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync();

        /// <summary>
        /// The list returned here holds the same IDCSDeploymentEnvironmentInformation type that
        /// SetDCSDeploymentEnvironment takes.
        /// </summary>
        List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments();

        Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync();

        IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings();

        Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);

        int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue);

        Task<IConfigurationDataAutomaticBackupSettings> GetConfigurationDataAutomaticBackupSettingsAsync();

        IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings();

        Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);

        Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode);

        IConfigurationData ConfigurationData { get; }

        /// <summary>
        /// Takes the DCS URL and a certificate ID as raw bytes, scoped by company code.
        /// </summary>
        Task UpdateDCSSettingsAsync(string url, byte[] certificateID, AACompanyCode aaCompanyCode);

        /// <summary>
        /// Sets seven preselected products in one call, one parameter per product kind, for the
        /// given company.
        /// </summary>
        Task SetPreSelectedElectronicProductsAsync(
            IElectronicProduct PreselectedAAKeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_KeyElectronicProduct,
            IElectronicProduct PreselectedCLIQGo_CylinderElectronicProduct,
            IElectronicProduct PreselectedCKeyElectronicProduct,
            IElectronicProduct PreselectedDynamicKeyElectronicProduct,
            IElectronicProduct PreselectedNormalKeyElectronicProduct,
            IElectronicProduct PreselectedCylinderElectronicProduct,
            AACompanyCode aaCompanyCode);

        IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformation { get; }
    }
}
