/*
 * Turns configuration SOs received from the service into the internal configuration data objects,
 * with one static method per settings group. Each method creates a new model, copies fields across
 * by name and returns it through its interface; the only state shared between calls is the static
 * ClassFactory, which only the email server conversion reads. Most values pass through unchanged,
 * but the email password is wrapped in a protected string, the DCS conversion hands optional
 * certificate details to the certificate converter, and the backup conversion shifts times of day
 * from UTC to local. Input SOs are dereferenced without null checks, so a null argument raises
 * NullReferenceException at the first member read.
 */
using CustomizationServices;
using CustomizationServices.ConfigurationService;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using CustomizationServices.Generic;
using Interfaces.ClassFactory;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Configuration;
using OnlineSOs.Entities;
using System;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Converts configuration SOs received from the service into internal configuration models.
    /// </summary>
    public static class ConfigurationDataSOConversions
    {
        /// <summary>
        /// This must be assigned before EmailServerSOToEmailServer is called. That method reads it
        /// without a null check.
        /// </summary>
        public static IClassFactory ClassFactory;

        #region EmailServerSO

        /// <summary>
        /// The password is the only field not copied directly. Username, server name, port and
        /// RecordVersion are assigned exactly as they arrive from the SO.
        /// </summary>
        public static IConfigurationDataEmailServer EmailServerSOToEmailServer(ConfigurationEmailServerSO serverEmail)
        {
            ConfigurationDataEmailServer emailServer = new ConfigurationDataEmailServer();

            emailServer.EmailServerUsername = serverEmail.Username;
            // A new protected string is created for each conversion, and the plain password is
            // stored into it through SetData.
            emailServer.EmailServerPassword = ClassFactory.General.Security.GenerateProtectedString();
            // SetData is called on the object that EmailServerPassword holds after the assignment
            // above, so these two lines must stay in this order.
            emailServer.EmailServerPassword.SetData(serverEmail.Password);
            emailServer.EmailServer = serverEmail.ServerName;
            emailServer.EmailServerPort = serverEmail.ServerPort;
            // Each of the six settings conversions in this class copies RecordVersion, so the
            // model keeps the version value the service sent.
            emailServer.RecordVersion = serverEmail.RecordVersion;

            return emailServer;
        }

        #endregion EmailServerSO

        #region DCSSettingsSO

        /// <summary>
        /// DeploymentEnvironment is accessed on both objects without a check, so both must be
        /// non-null.
        /// </summary>
        public static IConfigurationDataDCS DCSSettingsSOToDCSSettings(ConfigurationDCSSO dcs)
        {
            IConfigurationDataDCS dcssettings = new ConfigurationDataDCS();
            dcssettings.DCSURL = dcs.URL;
            dcssettings.DCSCertificateID = dcs.CertificateID;
            // The two fields are written into the environment object that the new model already
            // holds. That object is not replaced with the result of
            // DCSDeploymentEnvironmentInformationSOToDCSDeploymentEnvironmentInformation.
            dcssettings.DeploymentEnvironment.URL = dcs.DeploymentEnvironment.URL;
            dcssettings.DeploymentEnvironment.Description = dcs.DeploymentEnvironment.Description;
            dcssettings.RecordVersion = dcs.RecordVersion;
            // Certificate details are optional. When they are missing, the model's default
            // CertificateInformation is left unchanged.
            if (dcs.CertificateInformation != null)
            {
                // The certificate converter builds a new CertificateInformation on each call, so
                // the model does not hold the SO's certificate object.
                dcssettings.CertificateInformation = CertificateInformationSOToCertificateInformation(dcs.CertificateInformation);
            }

            return dcssettings;
        }

        /// <summary>
        /// Builds a standalone environment object from Description and URL only. Unlike the
        /// settings conversions, it has no RecordVersion to carry.
        /// </summary>
        public static IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformationSOToDCSDeploymentEnvironmentInformation(DCSDeploymentEnvironmentInformationSO deSO)
        {
            DCSDeploymentEnvironmentInformation deInformation = new DCSDeploymentEnvironmentInformation();
            deInformation.Description = deSO.Description;
            deInformation.URL = deSO.URL;
            return deInformation;
        }

        #endregion DCSSettingsSO

        #region CertificateInformationSO

        /// <summary>
        /// Copies five certificate fields into a new object. ValidFrom and ValidTo are assigned as
        /// received, with none of the UTC-to-local shifting that the backup times go through.
        /// </summary>
        public static ICertificateInformation CertificateInformationSOToCertificateInformation(CertificateInformationSO certificateInfoSO)
        {
            CertificateInformation certificateInfo = new CertificateInformation();
            certificateInfo.Name = certificateInfoSO.Name;
            certificateInfo.Issuer = certificateInfoSO.Issuer;
            certificateInfo.ValidFrom = certificateInfoSO.ValidFrom;
            certificateInfo.ValidTo = certificateInfoSO.ValidTo;
            certificateInfo.ID = certificateInfoSO.ID;

            return certificateInfo;
        }

        #endregion CertificateInformationSO

        #region SecureDatabaseSO

        /// <summary>
        /// Only CYMENEXPadding and RecordVersion are copied. Any other member of the model keeps
        /// whatever value its constructor gives it.
        /// </summary>
        public static IConfigurationDataSecureDatabase SecureDatabaseSOToSecureDatabase(ConfigurationSecureDatabaseSO secureDatabase)
        {
            ConfigurationDataSecureDatabase mkssecureDatabase = new ConfigurationDataSecureDatabase();

            mkssecureDatabase.CYMENEXPadding = secureDatabase.CYMENEXPadding;
            mkssecureDatabase.RecordVersion = secureDatabase.RecordVersion;

            return mkssecureDatabase;
        }

        #endregion SecureDatabaseSO

        #region PreselectedElectronicProductsSO

        /// <summary>
        /// Copies thirteen product IDs one to one, with separate fields for the standard and BLE
        /// variants, plus RecordVersion. A product field added to both sides needs its own line
        /// here, or the model keeps its default value.
        /// </summary>
        public static IConfigurationDataPreselectedElectronicProducts PreselectedElectronicProductsSOToPreselectedElectronicProducts(ConfigurationPreselectedElectronicProductsSO preselectedElectronicProducts)
        {
            ConfigurationDataPreselectedElectronicProducts preselectedelectronicproducts = new ConfigurationDataPreselectedElectronicProducts();
            preselectedelectronicproducts.AAKeyElectronicProductID = preselectedElectronicProducts.AAKeyElectronicProductID;
            preselectedelectronicproducts.CLIQGo_KeyElectronicProductID = preselectedElectronicProducts.CLIQGo_KeyElectronicProductID;
            preselectedelectronicproducts.CLIQGo_KeyBLEElectronicProductID = preselectedElectronicProducts.CLIQGo_KeyBLEElectronicProductID;
            preselectedelectronicproducts.CLIQGo_CylinderElectronicProductID = preselectedElectronicProducts.CLIQGo_CylinderElectronicProductID;
            preselectedelectronicproducts.CKeyElectronicProductID = preselectedElectronicProducts.CKeyElectronicProductID;
            preselectedelectronicproducts.DynamicKeyElectronicProductID = preselectedElectronicProducts.DynamicKeyElectronicProductID;
            preselectedelectronicproducts.NormalKeyElectronicProductID = preselectedElectronicProducts.NormalKeyElectronicProductID;
            preselectedelectronicproducts.CKeyBLEElectronicProductID = preselectedElectronicProducts.CKeyBLEElectronicProductID;
            preselectedelectronicproducts.DynamicKeyBLEElectronicProductID = preselectedElectronicProducts.DynamicKeyBLEElectronicProductID;
            preselectedelectronicproducts.NormalKeyBLEElectronicProductID = preselectedElectronicProducts.NormalKeyBLEElectronicProductID;
            preselectedelectronicproducts.CylinderElectronicProductID = preselectedElectronicProducts.CylinderElectronicProductID;
            preselectedelectronicproducts.WallPDElectronicProductID = preselectedElectronicProducts.WallPDElectronicProductID;
            preselectedelectronicproducts.MobilePDElectronicProductID = preselectedElectronicProducts.MobilePDElectronicProductID;
            preselectedelectronicproducts.RecordVersion = preselectedElectronicProducts.RecordVersion;

            return preselectedelectronicproducts;
        }

        #endregion PreselectedElectronicProductsSO

        #region CLIQPreparationSettingsSO

        /// <summary>
        /// Copies ten downloader, bootloader and firmware IDs, the ForceDownloadingFirmware flag
        /// and RecordVersion. No ID is checked or looked up here, so an ID that does not exist
        /// reaches the model unchanged.
        /// </summary>
        public static IConfigurationDataCLIQPreparationSettings CLIQPreparationSettingsSOToCLIQPreparationSettings(ConfigurationCLIQPreparationSettingsSO cliqPreparationSettingsSO)
        {
            ConfigurationDataCLIQPreparationSettings cliqPreparationSettings = new ConfigurationDataCLIQPreparationSettings();
            cliqPreparationSettings.DownloaderID = cliqPreparationSettingsSO.DownloaderID;
            cliqPreparationSettings.WallPDBootloaderID = cliqPreparationSettingsSO.WallPDBootloaderID;
            cliqPreparationSettings.MobilePDBootloaderID = cliqPreparationSettingsSO.MobilePDBootloaderID;
            cliqPreparationSettings.KeyFirmwareID = cliqPreparationSettingsSO.KeyFirmwareID;
            cliqPreparationSettings.SystemKeyFirmwareID = cliqPreparationSettingsSO.SystemKeyFirmwareID;
            cliqPreparationSettings.KeyBLEFirmwareID = cliqPreparationSettingsSO.KeyBLEFirmwareID;
            cliqPreparationSettings.SystemKeyBLEFirmwareID = cliqPreparationSettingsSO.SystemKeyBLEFirmwareID;
            cliqPreparationSettings.CylinderFirmwareID = cliqPreparationSettingsSO.CylinderFirmwareID;
            cliqPreparationSettings.WallPDFirmwareID = cliqPreparationSettingsSO.WallPDFirmwareID;
            cliqPreparationSettings.MobilePDFirmwareID = cliqPreparationSettingsSO.MobilePDFirmwareID;
            cliqPreparationSettings.ForceDownloadingFirmware = cliqPreparationSettingsSO.ForceDownloadingFirmware;
            cliqPreparationSettings.RecordVersion = cliqPreparationSettingsSO.RecordVersion;

            return cliqPreparationSettings;
        }

        #endregion CLIQPreparationSettingsSO

        #region AutomaticBackupSettingsSO

        /// <summary>
        /// The start and end times arrive as UTC times of day and are stored as local times of day.
        /// </summary>
        public static IConfigurationDataAutomaticBackupSettings AutomaticBackupSettingsSOToAutomaticBackupSettings(ConfigurationAutomaticBackupSettingsSO automaticBackupsSettings)
        {
            ConfigurationDataAutomaticBackupSettings cliqAutomaticBackupsSettings = new ConfigurationDataAutomaticBackupSettings();
            cliqAutomaticBackupsSettings.EnableAutomaticBackups = automaticBackupsSettings.EnableAutomaticBackups;
            cliqAutomaticBackupsSettings.StartAutomaticBackupsTime = GetNonUTCTimeSpan(automaticBackupsSettings.StartAutomaticBackupsTime);
            cliqAutomaticBackupsSettings.EnableEndAutomaticBackupTime = automaticBackupsSettings.EnableEndAutomaticBackupTime;
            // The end time is converted even when EnableEndAutomaticBackupTime is false, so a
            // disabled end time still goes through the same UTC-to-local shift.
            cliqAutomaticBackupsSettings.EndAutomaticBackupsTime = GetNonUTCTimeSpan(automaticBackupsSettings.EndAutomaticBackupsTime);
            cliqAutomaticBackupsSettings.RecordVersion = automaticBackupsSettings.RecordVersion;

            return cliqAutomaticBackupsSettings;
        }

        /// <summary>
        /// Anchors the time of day to today's date so ToLocalTime applies the current UTC offset,
        /// including daylight saving for today. Seconds and days in the span are dropped. For
        /// example, at UTC+2, 22:30 becomes 00:30. The date rolls over, but only the hour and
        /// minute are kept.
        /// </summary>
        private static TimeSpan GetNonUTCTimeSpan(TimeSpan utcTimeSpan)
        {
            // This DateTime has Kind Unspecified. ToLocalTime treats an Unspecified value as UTC,
            // which is what the conversion relies on.
            DateTime DateTimeUTC = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, utcTimeSpan.Hours, utcTimeSpan.Minutes, 0);
            DateTime DateTimeLocal = DateTimeUTC.ToLocalTime();
            // A second example, at UTC-5: 03:15 anchored to today becomes 22:15 on the previous
            // day, and the result is 22:15. The seconds field is always 0 in the result.
            return new TimeSpan(DateTimeLocal.Hour, DateTimeLocal.Minute, 0);
        }

        #endregion AutomaticBackupSettingsSO
    }
}
