using System;
using System.Linq;
using CustomExceptions.Entities.System;
using CustomExceptions.Entities.SearchMarkings;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.System;
using Interfaces.Entities.Misc.System.SystemExportingTypes;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Services.Replies;
using DataModel.Misc.System;
using DataModel.Systems;
using DataModel.Systems.SearchMarkings;
using Types.Entities.Systems;
using Types.Systems;
using NodaTime;
using Optional;
using OnlineSOs.Entities;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.SearchMarkings;
using OnlineSOs.Enumerations.Systems;
using Utilities;
using static OnlineSOUtils.Conversions.MiscSOConversions;
using static OnlineSOUtils.Conversions.KeyAccessesSOConversions;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Provides methods for the conversions of <see cref="SystemSO"/> objects.
    /// </summary>
    public static class SystemSOConversions
    {
        #region Methods

        /// <summary>
        /// Converts a <see cref="SystemSO"/> object to a <see cref="DataModel.Systems.System"/> object.
        /// </summary>
        /// <param name="systemSO">Object to convert.</param>
        /// <returns>Converted object.</returns>
        public static ISystem SystemSOToSystem(SystemSO systemSO)
        {
            // The parameterless Create is used, so no installation object is attached. Only the
            // IDs copied by FillData link the system to its installation and customer.
            ISystem system = DataModel.Systems.System.Create();

            FillData(systemSO, system);

            return (system);
        }

        /// <summary>
        /// Converts a <see cref="ViewSystemSo"/> object to a <see cref="DataModel.Systems.System"/> object.
        /// </summary>
        /// <param name="systemSo">Object to convert.</param>
        /// <returns>Converted object.</returns>
        public static ISystem SystemSOToSystem(ViewSystemSo systemSo, IInstallation installation)
        {
            // The customer stays optional. An absent customer maps to None, and the converter is
            // only called when a value is present.
            Option<ICustomer> customer = systemSo.Customer.Map(CustomerSOConversions.CustomerSOToCustomer);
            IBrandingCode brandingCode = BrandingCodesSOConversions.BrandingCodeSOToBrandingCode(systemSo.BrandingCode);

            // Create receives the installation, the optional customer and the branding code.
            // FillData then overwrites every property it assigns, including the installation,
            // customer and branding-code IDs, with the values from the transfer object.
            DataModel.Systems.System system = DataModel.Systems.System.Create(installation, customer, brandingCode);

            FillData(systemSo, system);

            // InUseByUsername is on the concrete System type only. FillData works through ISystem
            // and does not set it, so it is copied here after the shared fill.
            system.InUseByUsername = systemSo.InUseByUsername;

            // If customer is null we do not set the ID of the customer
            if (!customer.HasValue)
            {
                // This must stay after FillData, which copies IDCustomer from the transfer object.
                // Without it, an ID copied from the transfer object would survive even though no
                // customer object was attached.
                system.Ref_IDCustomer = null;
            }

            return system;
        }

        /// <summary>
        /// Converts a <see cref="SystemSO"/> object to a <see cref="DataModel.Systems.System"/> object.
        /// </summary>
        /// <param name="systemSo">Object to convert.</param>
        /// <param name="installation">Object to convert.</param>
        /// <returns>Converted object.</returns>
        public static ISystem SystemSOToSystem(SystemSO systemSo, IInstallation installation)
        {
            // The installation object is attached, but FillData still replaces Ref_IDInstallation
            // with systemSo.IDInstallation.
            ISystem system = DataModel.Systems.System.Create(installation);

            FillData(systemSo, system);

            return (system);
        }

        /// <summary>
        /// Fills the data of a <see cref="ISystem"/> object from a <see cref="SystemSO"/> object.
        /// </summary>
        /// <param name="systemSO">Object that provides the data.</param>
        /// <param name="system">Object to convert.</param>
        private static void FillData(SystemSO systemSO, ISystem system)
        {
            // Every property below is replaced with the transfer object's value, so anything the
            // Create overloads set in these properties does not survive. The nested converters
            // read their argument's members directly, so each information sub-object of systemSO
            // must be non-null.
            system.Ref_IDInstallation = systemSO.IDInstallation;
            system.Ref_IDCustomer = systemSO.IDCustomer;
            system.ID = systemSO.ID;
            system.SystemNo = systemSO.SystemNo;
            system.Project = systemSO.Project;
            // This throws SystemTypeNotValidException for any value other than LSM, SmartInstaller
            // or eCLIQ, including None. A transfer object carrying None cannot be converted.
            system.SystemType = SystemSOTypeToSystemType(systemSO.SystemType);
            system.Image = systemSO.Image;
            system.Notes = systemSO.Notes;
            system.PrivateNotes = systemSO.PrivateNotes;
            system.Address = AddressSOToAddress(systemSO.Address);
            system.CreationInformation = SystemCreationInformationSOTOSystemCreationInformation(systemSO.CreationInformation);
            system.UpdatingInformation = SystemUpdatingInformationSOToSystemUpdatingInformation(systemSO.UpdatingInformation);
            system.ImportingInformation = SystemImportingInformationSOToSystemImportingInformation(systemSO.ImportingInformation);
            system.ExportingInformation = SystemExportingInformationSOToSystemExportingInformation(systemSO.ExportingInformation);
            system.BackupInformation = SystemBackupInformationSOToSystemBackupInformation(systemSO.BackupInformation);
            system.RestoreInformation = SystemRestoreInformationSOToSystemRestoreInformation(systemSO.RestoreInformation);
            system.UseInformation = SystemUseInformationSOToSystemUseInformation(systemSO.UseInformation);
            system.Lockings = SystemLockingsSOToSystemLockings(systemSO.Lockings);
            system.Ref_IDBrandingCode = systemSO.IDBrandingCode;
            system.DCS_ID = systemSO.DCS_ID;
            system.DCS_DeploymentEnvironment = systemSO.DCS_DeploymentEnvironment;
            system.ActivationCodeRandomPart = systemSO.ActivationCodeRandomPart;
            system.PendingChangesToDCS = systemSO.PendingChangesToDCS;
            system.MaxNumberOfCLIQGoCylinders = systemSO.MaxNumberOfCLIQGoCylinders;
            system.SystemTimeZone = systemSO.SystemTimeZone;
            system.KeyAccessesMode = KeyAccessesSOConversions.KeyAccessesModeSOToKeyAccessesMode(systemSO.KeyAccessesMode);

            // Undefined, Axial and Radial are accepted. Any other value throws
            // SystemCylinderTypeNotValidException.
            system.SystemCylinderType = SystemCylinderSOTypeToSystemCylinderType(systemSO.SystemCylinderType);
            system.RecordVersion = systemSO.RecordVersion;
            system.IDInstallationInControl = systemSO.IDInstallationInControl;
            system.Deleted = systemSO.Deleted;
            system.IsImported = systemSO.IsImported;
            system.CustomerNumber = systemSO.CustomerNumber;
            system.CylinderGroupsEnabled = systemSO.CylinderGroupsEnabled;

        }

        #endregion

        #region SystemTypeConversions

        /// <summary>
        /// Converts a byte to a <see cref="SystemSOType"/> value.
        /// </summary>
        /// <param name="systemType">Value to be converted.</param>
        /// <param name="allowNone">Allow to use the system type None value.</param>
        /// <returns>Converted value.</returns>
        public static SystemSOType ByteToSystemSOType(byte systemType, bool allowNone = false)
        {
            // The byte is compared against the enum's underlying values. Any byte that matches
            // none of the accepted members throws SystemTypeNotValidException, and the exception
            // carries the offending value.
            if (systemType == (byte)SystemSOType.LSM)
            {
                return (SystemSOType.LSM);
            }
            else if (systemType == (byte)SystemSOType.SmartInstaller)
            {
                return (SystemSOType.SmartInstaller);
            }
            else if (systemType == (byte)SystemSOType.eCLIQ)
            {
                return (SystemSOType.eCLIQ);
            }
            else if ((allowNone) && (systemType == (byte)SystemSOType.None))
            {
                return (SystemSOType.None);
            }
            throw new SystemTypeNotValidException(systemType);
        }

        /// <summary>
        /// Converts a <see cref="SystemSOType"/> value to a byte.
        /// </summary>
        /// <param name="systemType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static byte SystemSOTypeToByte(SystemSOType systemType)
        {
            // This is a plain cast with no validation, so any enum value, including None or an
            // undefined one, becomes its underlying byte.
            return ((byte)systemType);
        }

        /// <summary>
        /// Converts a <see cref="SystemType"/> value to a <see cref="SystemSOType"/> value.
        /// </summary>
        /// <param name="systemType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static SystemSOType SystemTypeToSystemSOType(SystemType systemType)
        {
            // The types are mapped by name. Every other value throws, so neither direction of
            // this mapping ever yields a None value.
            switch (systemType)
            {
                case SystemType.StandardCLIQ:
                    return SystemSOType.StandardCLIQ;

                case SystemType.CLIQGo:
                    return SystemSOType.CLIQGo;

                case SystemType.LocalManager:
                    return SystemSOType.LocalManager;

                case SystemType.LSM:
                    return SystemSOType.LSM;

                case SystemType.SmartInstaller:
                    return SystemSOType.SmartInstaller;

                case SystemType.eCLIQ:
                    return SystemSOType.eCLIQ;

                default:
                    throw new SystemTypeNotValidException();
            }
        }

        /// <summary>
        /// Converts a <see cref="SystemSOType"/> value to a <see cref="SystemType"/> value.
        /// </summary>
        /// <param name="systemSOType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static SystemType SystemSOTypeToSystemType(SystemSOType systemSOType)
        {
            switch (systemSOType)
            {
                case SystemSOType.StandardCLIQ:
                    return SystemType.StandardCLIQ;

                case SystemSOType.CLIQGo:
                    return SystemType.CLIQGo;

                case SystemSOType.LocalManager:
                    return SystemType.LocalManager;

                case SystemSOType.LSM:
                    return SystemType.LSM;

                case SystemSOType.SmartInstaller:
                    return SystemType.SmartInstaller;

                case SystemSOType.eCLIQ:
                    return SystemType.eCLIQ;

                default:
                    throw new SystemTypeNotValidException();
            }
        }

        #endregion

        #region SystemCreationInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemCreationInformation"/> object to a <see cref="SystemCreationInformationSO"/> object.
        /// </summary>
        /// <param name="creationInfo">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemCreationInformationSO SystemCreationInformationTOSystemCreationInformationSO(ISystemCreationInformation creationInfo)
        {
            SystemCreationInformationSO creationInfoSO = new SystemCreationInformationSO()
            {
                ProgramType = HistoricalProgramToHistoricalProgramSO(creationInfo.ProgramType),
                Username = creationInfo.Username,
                DateTime = creationInfo.DateTime,
                IDInstallationCreated = creationInfo.IDInstallationCreated
            };

            return creationInfoSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemCreationInformationSO"/> object to a <see cref=" ISystemCreationInformation">SystemCreationInformation</see> object.
        /// </summary>
        /// <param name="creationInfoSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemCreationInformation SystemCreationInformationSOTOSystemCreationInformation(SystemCreationInformationSO creationInfoSO)
        {
            ISystemCreationInformation creationInfo = new SystemCreationInformation();
            creationInfo.ProgramType = HistoricalProgramSOToHistoricalProgram(creationInfoSO.ProgramType);
            creationInfo.Username = creationInfoSO.Username;
            // ToLocalTime treats an Unspecified Kind as UTC and leaves a Local Kind unchanged.
            // Transfer-object times are therefore read as UTC unless already marked local.
            creationInfo.DateTime = creationInfoSO.DateTime.ToLocalTime() ?? DateTime.MinValue;
            creationInfo.IDInstallationCreated = creationInfoSO.IDInstallationCreated;

            return (creationInfo);
        }

        #endregion

        #region SystemExportingInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemExportingCMXInformation"/> object to a <see cref="SystemExportingCMXInformationSO"/> object.
        /// </summary>
        /// <param name="exportingCMXInfo">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemExportingCMXInformationSO SystemExportingCMXInformationToSystemExportingCMXInformationSO(ISystemExportingCMXInformation exportingCMXInfo)
        {
            SystemExportingCMXInformationSO exportingCMXInfoSO = new SystemExportingCMXInformationSO()
            {
                Username = exportingCMXInfo.Username,
                Version = exportingCMXInfo.Version,
                DateTime = exportingCMXInfo.DateTime,
                ResultCode = exportingCMXInfo.ResultCode,
                Status = PublishRequestSOConversions.PublishingRequestStatusToPublishingRequestStatusSO(exportingCMXInfo.Status)
            };

            return exportingCMXInfoSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemExportingCMXInformationSO"/> object to a <see cref="ISystemExportingCMXInformation"/> object.
        /// </summary>
        /// <param name="exportingCMXInfoSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemExportingCMXInformation SystemExportingCMXInformationSOToSystemExportingCMXInformation(SystemExportingCMXInformationSO exportingCMXInfoSO)
        {
            ISystemExportingCMXInformation exportingCMXInfo = new SystemExportingCMXInformation();
            exportingCMXInfo.Username = exportingCMXInfoSO.Username;
            exportingCMXInfo.Version = exportingCMXInfoSO.Version;
            // As in the other inbound conversions, the time is shifted to local time. An
            // Unspecified Kind is assumed to be UTC.
            exportingCMXInfo.DateTime = exportingCMXInfoSO.DateTime.ToLocalTime() ?? DateTime.MinValue;
            exportingCMXInfo.ResultCode = exportingCMXInfoSO.ResultCode;
            exportingCMXInfo.Status = PublishRequestSOConversions.PublishingRequestStatusSOToPublishingRequestStatus(exportingCMXInfoSO.Status);

            return exportingCMXInfo;
        }
        
        /// <summary>
        /// Converts a <see cref="ISystemExportingInformation"/> object to a <see cref="SystemExportingInformationSO"/> object.
        /// </summary>
        /// <param name="systemExportingInformation">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemExportingInformationSO SystemExportingInformationToSystemExportingInformationSO(ISystemExportingInformation systemExportingInformation)
        {
            SystemExportingInformationSO systemExportingInformationSO = new SystemExportingInformationSO()
            {
                ExportingInformation_CMX = SystemExportingCMXInformationToSystemExportingCMXInformationSO(systemExportingInformation.ExportingInformation_CMX)
            };

            return systemExportingInformationSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemExportingInformationSO"/> object to a <see cref="ISystemExportingInformation"/> object.
        /// </summary>
        /// <param name="systemExportingInformationSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemExportingInformation SystemExportingInformationSOToSystemExportingInformation(SystemExportingInformationSO systemExportingInformationSO)
        {
            ISystemExportingInformation systemExportingInformation = new SystemExportingInformation();
            systemExportingInformation.ExportingInformation_CMX = SystemExportingCMXInformationSOToSystemExportingCMXInformation(systemExportingInformationSO.ExportingInformation_CMX);

            return (systemExportingInformation);
        }

        #endregion

        #region SystemBackupInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemBackupInformation"/> object to a <see cref="SystemBackupInformationSO"/> object.
        /// </summary>
        /// <param name="systemBackupInformation">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemBackupInformationSO SystemBackupInformationToSystemBackupInformationSO(ISystemBackupInformation systemBackupInformation)
        {
            SystemBackupInformationSO systemBackupInformationSO = new SystemBackupInformationSO()
            {
                LastBackupDateTime = systemBackupInformation.LastBackupDateTime.ToUniversalTime(),
                LastFailedBackupAttemptDateTime = systemBackupInformation.LastFailedBackupAttemptDateTime.ToUniversalTime(),
                LastFailedBackupAttemptResultCode = systemBackupInformation.LastFailedBackupAttemptResultCode,
                Status = BackupRequestSOConversions.BackupRequestStatusToBackupRequestStatusSO(systemBackupInformation.Status)
            };

            return systemBackupInformationSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemBackupInformationSO"/> object to a <see cref="ISystemBackupInformation"/> object.
        /// </summary>
        /// <param name="systemBackupInformationSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemBackupInformation SystemBackupInformationSOToSystemBackupInformation(SystemBackupInformationSO systemBackupInformationSO)
        {
            ISystemBackupInformation systemBackupInformation = new SystemBackupInformation();
            // These are the inverse of the UTC conversion applied when building the transfer
            // object.
            systemBackupInformation.LastBackupDateTime = systemBackupInformationSO.LastBackupDateTime.ToLocalTime() ?? DateTime.MinValue;
            systemBackupInformation.LastFailedBackupAttemptDateTime = systemBackupInformationSO.LastFailedBackupAttemptDateTime.ToLocalTime() ?? DateTime.MinValue;
            systemBackupInformation.LastFailedBackupAttemptResultCode = systemBackupInformationSO.LastFailedBackupAttemptResultCode;
            systemBackupInformation.Status = BackupRequestSOConversions.BackupRequestStatusSOToBackupRequestStatus(systemBackupInformationSO.Status);

            return (systemBackupInformation);
        }

        #endregion

        #region SystemRestoreInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemRestoreInformation"/> object to a <see cref="SystemRestoreInformationSO"/> object.
        /// </summary>
        /// <param name="systemRestoreInformation">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemRestoreInformationSO SystemRestoreInformationToSystemRestoreInformationSO(ISystemRestoreInformation systemRestoreInformation)
        {
            SystemRestoreInformationSO systemRestoreInformationSO = new SystemRestoreInformationSO()
            {
                RequestedDateTime = systemRestoreInformation.RequestedDateTime.ToUniversalTime(),
                Status = BackupRequestSOConversions.BackupRequestStatusToBackupRequestStatusSO(systemRestoreInformation.Status)
            };

            return systemRestoreInformationSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemRestoreInformationSO"/> object to a <see cref="ISystemRestoreInformation"/> object.
        /// </summary>
        /// <param name="systemRestoreInformationSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemRestoreInformation SystemRestoreInformationSOToSystemRestoreInformation(SystemRestoreInformationSO systemRestoreInformationSO)
        {
            ISystemRestoreInformation systemRestoreInformation = new SystemRestoreInformation();
            // The inverse of the ToUniversalTime applied in
            // SystemRestoreInformationToSystemRestoreInformationSO.
            systemRestoreInformation.RequestedDateTime = systemRestoreInformationSO.RequestedDateTime.ToLocalTime() ?? DateTime.MinValue;
            systemRestoreInformation.Status = BackupRequestSOConversions.BackupRequestStatusSOToBackupRequestStatus(systemRestoreInformationSO.Status);

            return (systemRestoreInformation);
        }

        #endregion

        #region SystemImportingInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemImportingInformation"/> object to a <see cref="SystemImportingInformationSO"/> object.
        /// </summary>
        /// <param name="importingInfo">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemImportingInformationSO SystemImportingInformationToSystemImportingInformationSO(ISystemImportingInformation importingInfo)
        {
            SystemImportingInformationSO importingInfoSO = new SystemImportingInformationSO()
            {
                DateTime = importingInfo.DateTime,
                ProgramType = HistoricalProgramToHistoricalProgramSO(importingInfo.ProgramType),
                Username = importingInfo.Username
            };

            return importingInfoSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemImportingInformationSO"/> object to a <see cref=" ISystemImportingInformation">SystemImportingInformation</see> object.
        /// </summary>
        /// <param name="importingInfoSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemImportingInformation SystemImportingInformationSOToSystemImportingInformation(SystemImportingInformationSO importingInfoSO)
        {
            ISystemImportingInformation importingInfo = new SystemImportingInformation();
            importingInfo.DateTime = importingInfoSO.DateTime.ToLocalTime() ?? DateTime.MinValue;
            importingInfo.ProgramType = HistoricalProgramSOToHistoricalProgram(importingInfoSO.ProgramType);
            importingInfo.Username = importingInfoSO.Username;

            return (importingInfo);
        }

        #endregion

        #region SystemLockingsConversions

        /// <summary>
        /// Converts a <see cref="ISystemLockings"/> object to a <see cref="SystemLockingsSO"/> object.
        /// </summary>
        /// <param name="lockings">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemLockingsSO SystemLockingsToSystemLockingsSO(ISystemLockings lockings)
        {
            SystemLockingsSO lockingsSO = new SystemLockingsSO()
            {
                Calculated = lockings.Calculated,
                Programmed = lockings.Programmed,
                Exported = lockings.Exported,
                Manually = lockings.Manually
            };

            return lockingsSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemLockingsSO"/> object to a <see cref=" ISystemLockings">SystemLockings</see> object.
        /// </summary>
        /// <param name="lockingsSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemLockings SystemLockingsSOToSystemLockings(SystemLockingsSO lockingsSO)
        {
            ISystemLockings lockings = new SystemLockings();
            lockings.Calculated = lockingsSO.Calculated;
            lockings.Programmed = lockingsSO.Programmed;
            lockings.Exported = lockingsSO.Exported;
            lockings.Manually = lockingsSO.Manually;

            return (lockings);
        }

        /// <summary>
        /// Converts a <see cref=" SystemLockingsSO">SystemLockingsSO</see> object to its flags information.
        /// </summary>
        /// <param name="systemLockings">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static int LockingsToFlags(SystemLockingsSO systemLockings)
        {
            // Each flag occupies its own bit, so adding them works like a bitwise OR and every
            // combination yields a distinct value. For example, Calculated and Exported give 0x01
            // + 0x04 = 5, and all four give 15.
            const int Calculated = 0x01;
            const int Programmed = 0x02;
            const int Exported = 0x04;
            const int Manually = 0x08;

            // With no flag set, the result is 0.
            int flags = 0;

            if (systemLockings.Calculated)
            {
                flags += Calculated;
            }

            if (systemLockings.Programmed)
            {
                flags += Programmed;
            }

            if (systemLockings.Exported)
            {
                flags += Exported;
            }

            if (systemLockings.Manually)
            {
                flags += Manually;
            }

            return (flags);
        }

        #endregion

        #region SystemUpdatingInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemUpdatingInformation"/> object to a <see cref="SystemUpdatingInformationSO"/> object.
        /// </summary>
        /// <param name="updatingInfo">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemUpdatingInformationSO SystemUpdatingInformationToSystemUpdatingInformationSO(ISystemUpdatingInformation updatingInfo)
        {
            SystemUpdatingInformationSO updatingInfoSO = new SystemUpdatingInformationSO()
            {
                ProgramType = HistoricalProgramToHistoricalProgramSO(updatingInfo.ProgramType),
                Username = updatingInfo.Username,
                DateTime = updatingInfo.DateTime.ToLocalTime(),
                Version = updatingInfo.Version
            };

            return updatingInfoSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemUpdatingInformationSO"/> object to a <see cref="ISystemUpdatingInformation"/> object.
        /// </summary>
        /// <param name="updatingInfoSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemUpdatingInformation SystemUpdatingInformationSOToSystemUpdatingInformation(SystemUpdatingInformationSO updatingInfoSO)
        {
            SystemUpdatingInformation updatingInfo = new SystemUpdatingInformation()
            {
                ProgramType = HistoricalProgramSOToHistoricalProgram(updatingInfoSO.ProgramType),
                Username = updatingInfoSO.Username,
                DateTime = updatingInfoSO.DateTime ?? DateTime.MinValue,
                Version = updatingInfoSO.Version
            };

            return (updatingInfo);
        }
        #endregion

        #region SystemUseInformationConversions

        /// <summary>
        /// Converts a <see cref="ISystemUseInformation"/> object to a <see cref="SystemUseInformationSO"/> object.
        /// </summary>
        /// <param name="systemInUseInfo">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static SystemUseInformationSO SystemUseInformationToSystemUseInformationSO(ISystemUseInformation systemInUseInfo)
        {
            SystemUseInformationSO systemInUseInfoSO = new SystemUseInformationSO()
            {
                IDUser = systemInUseInfo.Ref_IDUser,
                IDInstallation = systemInUseInfo.Ref_IDInstallation,
                InUse = systemInUseInfo.InUse,
                InUseSince = systemInUseInfo.InUseSince
            };

            return systemInUseInfoSO;
        }

        /// <summary>
        /// Converts a <see cref="SystemUseInformationSO"/> object to a <see cref="ISystemUseInformation"/> object.
        /// </summary>
        /// <param name="systemInUseInfoSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISystemUseInformation SystemUseInformationSOToSystemUseInformation(SystemUseInformationSO systemInUseInfoSO)
        {
            ISystemUseInformation systemInUseInfo = new SystemUseInformation();
            systemInUseInfo.Ref_IDUser = systemInUseInfoSO.IDUser;
            systemInUseInfo.Ref_IDInstallation = systemInUseInfoSO.IDInstallation;
            systemInUseInfo.InUse = systemInUseInfoSO.InUse;
            // This is converted to local time, matching the other inbound timestamps.
            systemInUseInfo.InUseSince = systemInUseInfoSO.InUseSince.ToLocalTime() ?? DateTime.MinValue;

            return (systemInUseInfo);
        }
        #endregion

        #region SystemCylinderTypeConversions

        /// <summary>
        /// Converts a <see cref="SystemCylinderType"/> value to a <see cref="SystemCylinderSOType"/> value.
        /// </summary>
        /// <param name="systemCylinderType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static SystemCylinderSOType SystemCylinderTypeToSystemCylinderSOType(SystemCylinderType systemCylinderType)
        {
            // Any value other than Axial or Radial, including undefined enum values, maps to
            // Undefined instead of throwing. This direction therefore never fails.
            if (systemCylinderType == SystemCylinderType.Axial)
            {
                return (SystemCylinderSOType.Axial);
            }
            else if (systemCylinderType == SystemCylinderType.Radial)
            {
                return (SystemCylinderSOType.Radial);
            }
            else
            {
                return SystemCylinderSOType.Undefined;
            }
        }

        /// <summary>
        /// Converts a <see cref="SystemCylinderSOType"/> value to a <see cref="SystemCylinderType"/> value.
        /// </summary>
        /// <param name="systemCylinderSOType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static SystemCylinderType SystemCylinderSOTypeToSystemCylinderType(SystemCylinderSOType systemCylinderSOType)
        {
            // The reverse direction is strict: only the three known members map, and anything else
            // throws SystemCylinderTypeNotValidException.
            switch (systemCylinderSOType)
            {
                case SystemCylinderSOType.eCLIQ:
                    return SystemCylinderType.eCLIQ;

                case SystemCylinderSOType.Others:
                    return SystemCylinderType.Others;

                case SystemCylinderSOType.Undefined:
                    return SystemCylinderType.Undefined;

                case SystemCylinderSOType.Axial:
                    return SystemCylinderType.Axial;

                case SystemCylinderSOType.Radial:
                    return SystemCylinderType.Radial;

                default:
                    throw new SystemCylinderTypeNotValidException();
            }
        }

        /// <summary>
        /// Converts a byte to a <see cref="SystemCylinderSOType"/> value.
        /// </summary>
        /// <param name="systemCylinderSOType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static SystemCylinderSOType ByteToSystemCylinderSOType(byte systemCylinderSOType)
        {
            // Only the Axial and Radial bytes are accepted. The Undefined byte and any other value
            // throw, with the byte included in the exception.
            if(systemCylinderSOType == (byte)SystemCylinderSOType.Axial)
            {
                return SystemCylinderSOType.Axial;
            }
            else if(systemCylinderSOType == (byte)SystemCylinderSOType.Radial)
            {
                return SystemCylinderSOType.Radial;
            }
            throw new SystemCylinderTypeNotValidException(systemCylinderSOType);
        }

        /// <summary>
        /// Converts a <see cref="SystemCylinderSOType"/> value to a byte.
        /// </summary>
        /// <param name="systemCylinderSOType">Value to be converted.</param>
        /// <returns>Converted value.</returns>
        public static byte SystemCylinderSOTypeToByte(SystemCylinderSOType systemCylinderSOType)
        {
            // This is a plain cast with no validation, so Undefined is written out as its
            // underlying byte even though ByteToSystemCylinderSOType rejects that byte.
            return (byte)systemCylinderSOType;
        }

        #endregion

        #region SearchMarkingsResultsConversions

        /// <summary>
        /// Converts a <see cref="SearchMarkingsResultsSO"/> object to a <see cref="ISearchMarkingsResults"/> object.
        /// </summary>
        /// <param name="searchResultsSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        public static ISearchMarkingsResults SearchMarkingsResultsSOToSearchMarkingsResults(SearchMarkingsResultsSO searchResultsSO)
        {
            // Results and every Details list must be non-null. The counts are read once before
            // each loop, so the lists must not change while they are being converted.
            ISearchMarkingsResults searchResults = new SearchMarkingsResults();
            searchResults.Filter = searchResultsSO.Filter;

            // Convert List of Results
            for (int dim = searchResultsSO.Results.Count, i = 0; i < dim; i++)
            {
                // For Each result we convert
                ISearchMarkingsResult result = new SearchMarkingsResult();
                result.InstallationID = searchResultsSO.Results[i].IDInstallation;
                result.InstallationName = searchResultsSO.Results[i].InstallationName;
                result.SystemID = searchResultsSO.Results[i].IDSystem;
                result.CYMENEX = searchResultsSO.Results[i].CYMENEX;

                for (int dim2 = searchResultsSO.Results[i].Details.Count, j = 0; j < dim2; j++)
                {
                    // For Each result detail we convert
                    ISearchMarkingsDetails resultDetails = new SearchMarkingsDetails();
                    resultDetails.Marking = searchResultsSO.Results[i].Details[j].Marking;
                    // An element type with no mapping throws
                    // SearchMarkingsElementTypeNotValidException and aborts the whole conversion,
                    // discarding any results already built.
                    resultDetails.ElementType = SearchMarkingsElementTypeSOToSearchMarkingsElementType(searchResultsSO.Results[i].Details[j].ElementType);

                    result.Details.Add(resultDetails);
                }
                // Results and details are appended in source order, so indexes in the converted
                // object match those in the transfer object.
                searchResults.Results.Add(result);
            }

            return searchResults;
        }

        /// <summary>
        /// Converts a <see cref="SearchMarkingsResultElementTypeSO"/> object to a <see cref="SearchMarkingsResultElementType"/> object.
        /// </summary>
        /// <param name="elementTypeSO">Object to be converted.</param>
        /// <returns>Converted object.</returns>
        private static SearchMarkingsResultElementType SearchMarkingsElementTypeSOToSearchMarkingsElementType(SearchMarkingsResultElementTypeSO elementTypeSO)
        {
            // Values not listed throw SearchMarkingsElementTypeNotValidException, which carries
            // the numeric value of the element type.
            switch (elementTypeSO)
            {
                case SearchMarkingsResultElementTypeSO.System:
                    return SearchMarkingsResultElementType.System;

                case SearchMarkingsResultElementTypeSO.Installation:
                    return SearchMarkingsResultElementType.Installation;

                case SearchMarkingsResultElementTypeSO.ComponentCylinder:
                    return SearchMarkingsResultElementType.ComponentCylinder;

                case SearchMarkingsResultElementTypeSO.ComponentKey:
                    return SearchMarkingsResultElementType.ComponentKey;

                default:
                    throw new SearchMarkingsElementTypeNotValidException((int)elementTypeSO);
            }
        }

        #endregion
    }
}
