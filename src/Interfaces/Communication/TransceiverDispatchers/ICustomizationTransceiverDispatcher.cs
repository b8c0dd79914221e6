/*
 * Declares configuration calls for installation rights, installation, user and computer setup
 * options, and global settings. The global settings are the e-mail server, preselected electronic
 * products, DCS connection and deployment environment, CLIQ preparation settings and automatic
 * backups. Several settings have both synchronous and asynchronous getters or setters. Writes come
 * in three forms: one field with a record version and old and new values; one field value with no
 * version, for user and computer options; or a whole object, with or without a record version.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Functionality;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.UI.Configuration;
using Types;
using Types.ElectronicProducts;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICustomizationTransceiverDispatcher
    {
        IInstallationRights GetInstallationRightsByID(int idInstallation);

        /// <summary>
        /// The right is picked by an InstallationRightId rather than an int field id, and the call
        /// returns an IInstallationRights instead of an int.
        /// </summary>
        Task<IInstallationRights> SetInstallationRightFieldAsync(int idInstallation, int recordVersion, object oldValue, object newValue,
            InstallationRightId rightId);

        IInstallationSetupOptionsCombinedData LoadInstallationSetupOptions(int idInstallation);

        /// <summary>
        /// Takes the same combined type that LoadInstallationSetupOptions returns, so a caller can
        /// load it, change it and save it back whole.
        /// </summary>
        Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation, IInstallationSetupOptionsCombinedData data);

        Task<IUserSetupOptionsCombinedData> LoadUserSetupOptionsAsync(int idInstallation, int idUser);

        /// <summary>
        /// User options are written one field at a time with only the new value; no record version
        /// or old value is passed.
        /// </summary>
        Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value);

        /// <summary>
        /// Computer options are keyed by a string computer id rather than an int.
        /// </summary>
        Task<IComputerSetupOptionsCombinedData> LoadComputerSetupOptionsAsync(string idComputer);

        Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value);

        /// <summary>
        /// Stores the port and speed for a local PD on the given computer in a single call.
        /// </summary>
        Task SaveLocalPDComputerSetupOptionsAsync(string idComputer, int port, int speed);

        Task<IConfigurationDataEmailServer> GetConfigurationDataEmailServerAsync();

        IConfigurationDataEmailServer GetConfigurationDataEmailServer();

        /// <summary>
        /// Replaces the e-mail server configuration as a whole, given the record version the caller
        /// holds.
        /// </summary>
        Task<int> SetConfigurationDataEmailServerAsync(int recordVersion, IConfigurationDataEmailServer emailServerConfiguration);


        IConfigurationDataPreselectedElectronicProducts GetConfigurationDataPreselectedElectronicProducts();

        /// <summary>
        /// idFieldPreselectedElectronicProduct selects which preselection changes, and the old and
        /// new products are given by int id.
        /// </summary>
        Task<int> SetConfigurationDataPreselectedElectronicProductAsync(int recordVersion, int idFieldPreselectedElectronicProduct,
            int oldElectronicProductID, int newElectronicProductID);

        IConfigurationDataDCS GetConfigurationDataDCS();

        /// <summary>
        /// Both DCS setters are synchronous and take the record version together with a whole
        /// configuration or environment object.
        /// </summary>
        int SetConfigurationDataDCSConnection(int recordVersion, IConfigurationDataDCSConnection dcsConfiguration);

        int SetDCSDeploymentEnvironment(int recordVersion, IDCSDeploymentEnvironmentInformation dcsDeploymentEnvironment );

        /// <summary>
        /// Takes only an SMTP address and port and reports the outcome as a bool.
        /// </summary>
        Task<bool> TestEmailServerConnection(string smtpServerAddress, int smtpServerPort);

        Task<List<ICertificateInformation>> GetValidCertificatesForDCSAsync();

        List<IDCSDeploymentEnvironmentInformation> GetDCSDeploymentEnvironments();

        /// <summary>
        /// The preselection type limits which electronic products come back as valid choices.
        /// </summary>
        Task<IEntityView<IElectronicProduct>> GetValidPreselectedElectronicProductsAsync(PreselectedElectronicProductType preselectedElectronicProductType);

        Task<IConfigurationDataCLIQPreparationSettings> GetConfigurationDataCLIQPreparationSettingsAsync();

        IConfigurationDataCLIQPreparationSettings GetConfigurationDataCLIQPreparationSettings();

        /// <summary>
        /// Async form of the CLIQ preparation field edit; the synchronous overload below takes
        /// identical parameters.
        /// </summary>
        Task<int> SetConfigurationDataCLIQPreparationSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);        
        
        int SetConfigurationDataCLIQPreparationSettings(int recordVersion, int idField, object oldValue, object newValue);

        IConfigurationDataAutomaticBackupSettings GetConfigurationDataAutomaticBackupSettings();

        Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(int recordVersion, int idField, object oldValue, object newValue);

        Task SetDefaultConfigurationAsync(AACompanyCode aaCompanyCode);

        Task UpdateDCSSettingsAsync(string url, byte[] certificateID , AACompanyCode aaCompanyCode);

        /// <summary>
        /// Sets all seven preselected products in one call, with one parameter for each
        /// preselection kind, for the given company code.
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
