/*
 * Maps application records (the SO objects) onto versioned PRIVAREL section objects, and maps a
 * stored programming-device section back into its record. Each builder takes the PRIVAREL instance
 * and passes it to the section constructor. It then copies the record's values across and returns
 * the section through the ISGUFI_SectionData interface, so callers can gather sections of
 * different kinds together. Along the way, enums become their numeric byte values, some booleans
 * become 1 or 0 through BoolToByte, and system lockings become a flag integer. Motor driver
 * options become hexadecimal text through MotorDriverOptionsToHex, and the reverse conversion
 * reads that text back with ElectronicProductSOConversions.HexToMotorDriverOptions. Binary
 * payloads, secure data and PIN codes arrive as separate byte arrays and are attached as passed.
 */
using ZenriTor.Interfaces;
using ZenriTor.Sections.ElectronicProducts;
using ZenriTor.Sections.ElectronicProducts.Bootloaders;
using ZenriTor.Sections.ElectronicProducts.Downloaders;
using ZenriTor.Sections.ElectronicProducts.Firmwares;
using ZenriTor.Sections.Installations;
using ZenriTor.Sections.Systems;
using ZenriTor.Sections.Systems.CKeys;
using ZenriTor.Sections.Systems.Cylinders;
using ZenriTor.Sections.Systems.ElectronicKeys;
using ZenriTor.Sections.Systems.KeyAccesses;
using ZenriTor.Sections.Systems.KeyGroups;
using ZenriTor.Sections.Systems.MechanicalPositions;
using ZenriTor.Sections.Systems.RemotePDs;
using ZenriTor.Sections.Systems.SecureSystemInfo;
using ZenriTor.Sections.Systems.SystemCounters;
using Optional;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.Installation;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Parsers;
using System;
using ZenriTor.Sections.Customers;
using ZenriTor.Sections.Reseller;
using ZenriTor.Sections.Users;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using ZenriTor.Sections.Systems.SystemIDCard;
namespace ZenriTor.Utils
{
    /// <summary>
    /// The class declares no fields, so nothing carries over from one call to the next inside it.
    /// Each converter can be called on its own and in any order. Its result comes only from its
    /// arguments and from the helper conversions it calls.
    /// </summary>
    public static class PRIVAREL_Conversions
    {

        /// <summary>
        /// Builds the installation section. The installation type is stored as its numeric enum
        /// value.
        /// </summary>
        public static ISGUFI_SectionData InstallationSOToPRIVAREL_Installations(PRIVAREL privarel , InstallationSO installationSO)
        {
            // The object initializer runs after the constructor has received privarel, so only the
            // properties listed here replace whatever the constructor set up. Guid is copied from
            // the record rather than created here, so a fresh identity for the section has to be
            // assigned by the caller if one is wanted.
            return new PRIVAREL_Installations_1_0(privarel)
                   {
                       ID              = installationSO.ID, 
                       Name            = installationSO.Name, 
                       Notes           = installationSO.Notes,
                       InstallationType = InstallationSOTypeToByte(installationSO.InstallationType),
                       AACompanyCode    = installationSO.AACompanyCode,
                       IsMaster         = installationSO.IsMaster,
                       IDReseller       = installationSO.IDReseller,
                       Active           = installationSO.Active,
                       RecordVersion    = installationSO.RecordVersion,
                       RKeyHWGroup      = installationSO.RKeyHWGroup,
                       Guid = installationSO.Guid
                   };
        }


        /// <summary>
        /// Casts the enum to its underlying number. A value above 255 keeps only its low eight
        /// bits.
        /// </summary>
        private static byte InstallationSOTypeToByte(InstallationSOType installationtype)
        {
            // Under C#'s default unchecked context the explicit cast never throws. If the project
            // is built with overflow checking turned on, a value above 255 would raise an
            // OverflowException here instead of being truncated.
            return (byte)installationtype;
        }


        /// <summary>
        /// Builds a loader file section and attaches the given binary data as is. BinarySize is
        /// copied from the record and is not computed from the array.
        /// </summary>
        public static ISGUFI_SectionData DownloaderSOToPRIVARELDownloader(PRIVAREL privarel, DownloaderSO downloaderSO , byte[] binaryData)
        {
            // AACompanyCode and the creation mode are narrowed to bytes, so only their numeric
            // values reach the section. The creation user name and date are copied as they are
            // from the record's CreationInformation object.
            var section = new PRIVAREL_Downloaders_1_0(privarel)
                          {
                              AACompanyCode         = (byte) downloaderSO.AACompanyCode, Active = downloaderSO.Active , Assigned = downloaderSO.Assigned, BinarySize = downloaderSO.BinarySize,
                              CreationInfo_DateTime = downloaderSO.CreationInformation.DateTime, CreationInfo_Mode = (byte) downloaderSO.CreationInformation.Mode,
                              CreationInfo_Username = downloaderSO.CreationInformation.Username
                          };
                          
                              // The remaining properties are assigned one by one after
                              // construction. Nothing runs between the initializer and these
                              // lines, so the result is the same as listing them in the
                              // initializer.
                              section.Deleted       = downloaderSO.Deleted;
                              // The downloader type is stored as its numeric value, narrowed to a
                              // byte like every other enum in this converter.
                              section.DownloaderType = (byte)downloaderSO.DownloaderType;
                              section.Filename       = downloaderSO.Filename;
                              // ID and IDInstallation together tie the section to the record's
                              // installation. Both are copied unchanged and are not checked
                              // against the installation section.
                              section.ID             = downloaderSO.ID;
                              section.IDInstallation = downloaderSO.IDInstallation;
                              section.Name           = downloaderSO.Name;
                              section.Notes          = downloaderSO.Notes;
                              section.RecordVersion  = downloaderSO.RecordVersion;
                              // The record's single Version object is split into three flat
                              // section fields, Major, Minor and Stamp, which must stay in this
                              // pairing for the loader version to read back the same way.
                              section.Version_Major  = downloaderSO.Version.Major;
                              section.Version_Minor  = downloaderSO.Version.Minor;
                              section.Version_Stamp = downloaderSO.Version.Stamp;
                              // Guid is copied from the record, as in the installation builder, so
                              // a section and its source record carry the same identifier.
                              section.Guid = downloaderSO.Guid;
                              // The caller's array reference is stored as given. Unless the
                              // section property makes its own copy, later changes the caller
                              // makes to that same array are visible through the section.
                              section.BinaryData = binaryData;

            // Callers receive only the interface. A caller that needs downloader-specific fields
            // must cast the result back to PRIVAREL_Downloaders_1_0.
            return section;
        }

        /// <summary>
        /// Builds a bootloader section in the same way as the downloader one. The binary is
        /// attached unchanged, and BinarySize comes from the record.
        /// </summary>
        public static ISGUFI_SectionData BootloaderSOToPRIVARELDownloader(PRIVAREL privarel, BootloaderSO bootloaderSO, byte[] binaryData)
        {
            // The field set is the same as in the downloader builder, except that BootloaderType
            // takes the place of DownloaderType. When one of the two loader sections gains a
            // field, the other builder usually needs the matching line.
            var section = new PRIVAREL_Bootloaders_1_0(privarel)
            {
                AACompanyCode = (byte)bootloaderSO.AACompanyCode,
                Active = bootloaderSO.Active,
                Assigned = bootloaderSO.Assigned,
                BinarySize = bootloaderSO.BinarySize,
                CreationInfo_DateTime = bootloaderSO.CreationInformation.DateTime,
                CreationInfo_Mode = (byte)bootloaderSO.CreationInformation.Mode,
                CreationInfo_Username = bootloaderSO.CreationInformation.Username
            };

            // The Deleted and Active flags are copied unchanged, so a deleted or inactive
            // bootloader is still written as a section and keeps those markers.
            section.Deleted = bootloaderSO.Deleted;
            // The bootloader type is stored as its numeric value, narrowed to a byte.
            section.BootloaderType = (byte)bootloaderSO.BootloaderType;
            section.Filename = bootloaderSO.Filename;
            section.ID = bootloaderSO.ID;
            section.IDInstallation = bootloaderSO.IDInstallation;
            section.Name = bootloaderSO.Name;
            section.Notes = bootloaderSO.Notes;
            section.RecordVersion = bootloaderSO.RecordVersion;
            // Major, Minor and Stamp come from the record's Version object in the same way as for
            // downloaders.
            section.Version_Major = bootloaderSO.Version.Major;
            section.Version_Minor = bootloaderSO.Version.Minor;
            section.Version_Stamp = bootloaderSO.Version.Stamp;
            section.Guid = bootloaderSO.Guid;
            // The payload is attached last and unchanged. The size written above is the record's
            // own value, whatever the length of this array.
            section.BinaryData = binaryData;

            // The concrete type is PRIVAREL_Bootloaders_1_0, and it is exposed only through the
            // interface.
            return section;
        }

        /// <summary>
        /// Builds the customer section. PrivateEndUser is stored as 1 or 0, and CustomerNumber is
        /// always written as an empty string.
        /// </summary>
        public static ISGUFI_SectionData CustomerSOToPRIVARELCustomer(PRIVAREL privarel, CustomerSO customerSO)
        {
            // The six address parts are flattened from the record's nested Address object into
            // separate section fields. PrivateEndUser is the only boolean that is turned into a
            // byte here, while StopProcessing is assigned directly. CustomerNumber does not come
            // from the record at all.
            return new PRIVAREL_Customers_1_1(privarel)
                   {
                       ID = customerSO.ID,
                       CustomerID = customerSO.CustomerID,
                       DisplayName = customerSO.DisplayName,
                       Email = customerSO.Email,
                       MobilePhone = customerSO.MobilePhone,
                       DCS_ID = customerSO.DCS_ID,
                       PrivateEndUser = BoolToByte(customerSO.PrivateEndUser),
                       Address1 = customerSO.Address.Address1,
                       Address2 = customerSO.Address.Address2,
                       City = customerSO.Address.City,
                       ZipCode = customerSO.Address.ZipCode,
                       State = customerSO.Address.State,
                       Country = customerSO.Address.Country,
                       PrefixPhone = customerSO.PrefixPhone,
                       RecordVersion = customerSO.RecordVersion,
                       CustomerNumber = string.Empty,
                       StopProcessing = customerSO.StopProcessing
                   };
        }

        /// <summary>
        /// Builds the firmware section. The installation ID comes from Ref_IDInstallation, and the
        /// binary data is attached unchanged next to the recorded BinarySize.
        /// </summary>
        public static ISGUFI_SectionData FirmwareSOToPRIVARELFirmware(PRIVAREL privarel, FirmwareSO firmwareSO, byte[] binaryData)
        {
            // Every property is set inside one initializer, unlike the loader builders. The
            // feature flags are flattened from firmwareSO.Features into Features_ fields, with
            // RemotePDOptions narrowed to a byte. IDInstallation is read from Ref_IDInstallation,
            // not from a field named IDInstallation. BinaryData and Features_ForCLIQConnectKeys
            // are listed last but are still assigned before the section is returned.
            var section = new PRIVAREL_Firmwares_1_1(privarel)
                          {
                              IDInstallation                     = firmwareSO.Ref_IDInstallation
                            , ID                = firmwareSO.ID
                            , ASICType                = (byte)firmwareSO.ASICType
                            , FirmwareType                = (byte)firmwareSO.FirmwareType
                            , Name = firmwareSO.Name
                            , Notes                     = firmwareSO.Notes
                            , Filename = firmwareSO.Filename
                            , Deleted                              = firmwareSO.Deleted
                            , Active                               = firmwareSO.Active
                            , Assigned                         = firmwareSO.Assigned
                            , CreationInfo_Mode          = (byte)firmwareSO.CreationInformation.Mode
                            , CreationInfo_Username      = firmwareSO.CreationInformation.Username
                            , CreationInfo_DateTime      = firmwareSO.CreationInformation.DateTime
                            , Version_Major              = firmwareSO.Version.Major
                            , Version_Minor              = firmwareSO.Version.Minor
                            , Version_Stamp              = firmwareSO.Version.Stamp
                            , Features_SupportRemotePDAlternativeFCodes    = firmwareSO.Features.SupportRemotePDAlternativeFCodes
                            , Features_Unreleased                          = firmwareSO.Features.Unreleased
                            , Features_SupportCLIQGO                       = firmwareSO.Features.SupportCLIQGO
                            , Features_RemotePDOptions                     = (byte)firmwareSO.Features.RemotePDOptions
                            , AACompanyCode                                  = (byte)firmwareSO.AACompanyCode
                            , RecordVersion                          = firmwareSO.RecordVersion
                            , BinarySize                           = firmwareSO.BinarySize
                            , Guid = firmwareSO.Guid
                                    ,
                                    BinaryData = binaryData,
                                    Features_ForCLIQConnectKeys = firmwareSO.Features.ForCLIQConnectKeys
                          };
            // The firmware section is returned with both the recorded BinarySize and the caller's
            // array. Neither is checked against the other here.
            return section;
        }

        /// <summary>
        /// Builds a remote programming device section. The lockings are stored as their flag value,
        /// and programming details come from the CLIQ programming information.
        /// </summary>
        public static ISGUFI_SectionData RemotePDSOToPRIVARELRemotePD(PRIVAREL privarel, RemotePDSO remotePDSO)
        {
            // Lockings are taken from the record's own Flags value rather than rebuilt through
            // LockingsToFlags, which only the system section uses. Programming mode and device
            // type are narrowed to bytes. The MAC address, serial number and alternative F-code
            // flag are copied from the CLIQ programming information unchanged.
            return new PRIVAREL_RemotePDs_1_1(privarel)
                   {
                       IDInstallation = remotePDSO.IDInstallation,
                       IDSystem = remotePDSO.IDSystem,
                       ID = remotePDSO.ID,
                       Name = remotePDSO.Name,
                       Notes = remotePDSO.Notes,
                       Deleted = remotePDSO.Deleted,
                       CLIQIdentity_Group = remotePDSO.CLIQIdentity.Group,
                       CLIQIdentity_ID = remotePDSO.CLIQIdentity.ID,
                       Lockings = remotePDSO.Lockings.Flags,
                       IDElectronicProductAssigned = remotePDSO.IDElectronicProductAssigned,
                       Label = remotePDSO.Label,
                       Marking = remotePDSO.Marking,
                       ProgrammingInfo_AlternativeFCodesUsed = remotePDSO.CLIQProgrammingInformation.AlternativeFCodesUsed,
                       ProgrammingInfo_DateTime = remotePDSO.CLIQProgrammingInformation.ProgrammingDateTime,
                       ProgrammingInfo_IDElectronicProductUsed = remotePDSO.CLIQProgrammingInformation.IDElectronicProductUsed,
                       ProgrammingInfo_MACAddress = remotePDSO.CLIQProgrammingInformation.MACAddress,
                       ProgrammingInfo_Mode = (byte)remotePDSO.CLIQProgrammingInformation.ProgrammingMode,
                       ProgrammingInfo_SerialNumber = remotePDSO.CLIQProgrammingInformation.SerialNumber,
                       RemotePDType = (byte)remotePDSO.RemotePDType,
                       RecordVersion = remotePDSO.RecordVersion,
                       CatalogNr = remotePDSO.CatalogNr
                   };
        }

        /// <summary>
        /// Builds the programming-device section. Nested feature groups are flattened into
        /// Features_ fields, and the motor driver options are packed into hexadecimal text.
        /// </summary>
        public static ISGUFI_SectionData ElectronicProductsSOToElectronicProducts(PRIVAREL privarel, ElectronicProductSO electronicProductSO)
        {
            // Nested groups on the record (board info, list sizes, and the general, remote PD, key
            // and cylinder feature groups) are read field by field into flat section properties.
            // BrandingCode is written as zero whatever the record holds.
            // Features_MotorDriverOptions is computed from MotorInfo at build time, so it reflects
            // the driver selected when the section is created. A null PairingMode becomes the
            // enum's default through GetValueOrDefault.
            var section = new PRIVAREL_ElectronicProducts_1_2(privarel)
                          {
                              IDInstallation          = electronicProductSO.IDInstallation, 
                              ID                      = electronicProductSO.ID, 
                              IDDownloader            = electronicProductSO.IDDownloader,  
                              IDBootloader          = electronicProductSO.IDBootloader, 
                              IDFirmware                = electronicProductSO.IDFirmware, 
                              ASICType                = (byte)electronicProductSO.ASICType,
                              ElectronicProductType = (byte)electronicProductSO.ElectronicProductType,
                              Name = electronicProductSO.Name,
                              Number = electronicProductSO.Number,
                              Version = electronicProductSO.Version,
                              Notes = electronicProductSO.Notes,
                              Deleted                              = electronicProductSO.Deleted, 
                              Active                               = electronicProductSO.Active,
                              Assigned                             = electronicProductSO.Assigned, 
                              CreationInfo_Mode                    = (byte)electronicProductSO.CreationInformation.Mode,
                              CreationInfo_Username                = electronicProductSO.CreationInformation.Username,
                              CreationInfo_DateTime                = electronicProductSO.CreationInformation.DateTime,
                              BoardNumber                          = electronicProductSO.BoardInfo.Number,
                              BoardVersion                         = electronicProductSO.BoardInfo.Version,
                              BoardVersionChecked                  = electronicProductSO.BoardInfo.BoardVersionChecked,
                              CLIQListSizes1                       = electronicProductSO.CLIQListSizes.CLIQListSizes1,
                              CLIQListSizes2                       = electronicProductSO.CLIQListSizes.CLIQListSizes2,
                              CLIQListSizes3                       = electronicProductSO.CLIQListSizes.CLIQListSizes3,
                              CLIQListSizes4                       = electronicProductSO.CLIQListSizes.CLIQListSizes4,
                              CLIQListSizes5                       = electronicProductSO.CLIQListSizes.CLIQListSizes5,
                              CLIQListSizes6                       = electronicProductSO.CLIQListSizes.CLIQListSizes6,
                              Features_HandleLogicalGroups         = electronicProductSO.ElectronicProductGeneralFeatures.HandleLogicalGroups,
                              Features_WriteToFlashAfterBigCapLoading = electronicProductSO.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading,
                              Features_HandleSysLog                = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.HandleSysLog,
                              Features_SysLogLevel                 = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogLevel,
                              Features_SupportCLIQGO               = electronicProductSO.ElectronicProductGeneralFeatures.SupportCLIQGO,
                              Features_ComponentAssembled             = electronicProductSO.ElectronicProductGeneralFeatures.ComponentAssembled,
                              Features_RemotePDOptionsType         = (byte)electronicProductSO.ElectronicProductRemotePDFeatures.RemotePDOptionsType,
                              Features_HandleAlternativePDFCodes   = electronicProductSO.ElectronicProductRemotePDFeatures.HandleAlternativePDFCodes,
                              Features_Quartz                      = electronicProductSO.ElectronicProductKeyFeatures.Quartz,
                              Features_ScheduleOverMidNight        = electronicProductSO.ElectronicProductKeyFeatures.ScheduleOverMidNight,
                              Features_QtyTimeWindows              = electronicProductSO.ElectronicProductKeyFeatures.QtyTimeWindows,
                              Features_HandleExpirationRights      = electronicProductSO.ElectronicProductKeyFeatures.HandleExpirationRights,
                              Features_KeyHardTry                  = electronicProductSO.ElectronicProductKeyFeatures.KeyHardTry,
                              Features_GoodIndicationDelay         = electronicProductSO.ElectronicProductKeyFeatures.GoodIndicationDelay,
                              Features_BadIndicationDelay          = electronicProductSO.ElectronicProductKeyFeatures.BadIndicationDelay,
                              Features_MotorDriver                 = electronicProductSO.ElectronicProductCylFeatures.MotorInfo.MotorDriver,
                              Features_MotorHardTry                = electronicProductSO.ElectronicProductCylFeatures.MotorInfo.MotorHardTry,
                              Features_MotorDirection              = (byte)electronicProductSO.ElectronicProductCylFeatures.MotorInfo.MotorDirection,
                              Features_LoadBigCapTo2_7v            = electronicProductSO.ElectronicProductCylFeatures.LoadBigCapTo2_7v,
                              Features_SupportDelayLockOptions     = electronicProductSO.ElectronicProductCylFeatures.SupportDelayLockOptions,
                              BrandingCode                         = 0,
                              Features_ElectricalClosing           = electronicProductSO.ElectronicProductCylFeatures.ElectricalClosing,
                              Features_LockSaunaSchedule           = electronicProductSO.ElectronicProductCylFeatures.LockSaunaSchedule,
                              Features_SequenceLock                = electronicProductSO.ElectronicProductCylFeatures.SequenceLock,
                              Features_BatteryNoLoadIsDriven       = electronicProductSO.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven,
                              Features_BatteryDrivingLoad          = electronicProductSO.ElectronicProductKeyFeatures.BatteryDrivingLoad,
                              Features_CircularNormalAuditTrail    = electronicProductSO.ElectronicProductKeyFeatures.CircularNormalAuditTrail,
                              Features_SequenceLockKeyGroup        = electronicProductSO.ElectronicProductCylFeatures.SequenceLockKeyGroup,
                              Features_ShutdownTimeOut             = electronicProductSO.ElectronicProductGeneralFeatures.ShutdownTimeOut,
                              Features_AuditTrailUsePermited       = electronicProductSO.ElectronicProductGeneralFeatures.AuditTrailUsePermited,
                              Features_NATIndexActivated           = electronicProductSO.ElectronicProductGeneralFeatures.NATIndexActivated,
                              Features_AuditRepeatTime             = electronicProductSO.ElectronicProductGeneralFeatures.AuditRepeatTime,
                              Features_RecordingInAuditTrailActivated = electronicProductSO.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated,
                              Features_BuzzerActivated             = electronicProductSO.ElectronicProductGeneralFeatures.BuzzerActivated,
                              Features_LEDOperationActivated       = electronicProductSO.ElectronicProductGeneralFeatures.LEDOperationActivated,
                              Features_AutomaticDSTAdjustment      = electronicProductSO.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment,
                              Features_CloseEventRecordingInAuditTrail = electronicProductSO.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail,
                              Features_SysLogTime                  = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogTime,
                              AACompanyCode                        = (byte)electronicProductSO.AACompanyCode,
                              Features_MotorDriverOptions          = MotorDriverOptionsToHex(electronicProductSO.ElectronicProductCylFeatures.MotorInfo),
                              RecordVersion                        = electronicProductSO.RecordVersion,
                              Features_DelayLockTime               = electronicProductSO.ElectronicProductCylFeatures.DelayLockTime,
                              Features_VerboseNAT                  = electronicProductSO.ElectronicProductKeyFeatures.VerboseNAT,
                              Features_ExternalMemory              = electronicProductSO.ElectronicProductKeyFeatures.ExternalMemory,
                              Guid = electronicProductSO.Guid,
                              ForCLIQConnect = electronicProductSO.ElectronicProductKeyFeatures.ForCLIQConnectKeys,
                              Features_UseShortTimeSequenceLock    = electronicProductSO.ElectronicProductCylFeatures.UseShortTimeSequenceLock,
                              Features_RequireOnlineOpen           = electronicProductSO.ElectronicProductGeneralFeatures.RequireOnlineOpen,
                              Features_OnlineOpenOverrideCredentials = electronicProductSO.ElectronicProductGeneralFeatures.OnlineOpenOverrideCredentials,
                              Features_KeyTimeResetAtEveryPOR = electronicProductSO.ElectronicProductKeyFeatures.KeyTimeResetAtEveryPOR,
                              Features_PairingMode = electronicProductSO.ElectronicProductKeyFeatures.PairingMode.GetValueOrDefault()
                          };

            // The section is fully populated at this point. No field is set after the initializer,
            // unlike in the reverse conversion.
            return section;

        }

        /// <summary>
        /// Takes the concrete 1.2 section rather than the interface, and needs no PRIVAREL because
        /// it creates a record. The nested initializers such as CreationInformation, BoardInfo and
        /// MotorInfo contain no new expression, so they set properties on the objects the
        /// ElectronicProductSO constructor already created. Those objects must therefore exist
        /// after construction. The board number, board version and several delays are narrowed to
        /// short. For example, LOTMaxSize and LOAKMaxSize are both filled from CLIQListSizes1, so
        /// the six stored sizes feed fifteen record fields.
        /// </summary>
        public static ElectronicProductSO PrivarelElectronicProductToElectronicProductSo(PRIVAREL_ElectronicProducts_1_2 electronicProduct)
        {
            // Turns a stored programming-device section back into its record. It mirrors
            // ElectronicProductsSOToElectronicProducts, and every field the writer adds needs a
            // matching line here for a round trip to keep it.
            var res =  new ElectronicProductSO
            {
                IDInstallation = electronicProduct.IDInstallation,
                ID = electronicProduct.ID,
                IDDownloader = electronicProduct.IDDownloader,
                IDBootloader = electronicProduct.IDBootloader,
                IDFirmware = electronicProduct.IDFirmware,
                ASICType = (OnlineSOs.Enumerations.ASIC.ASICTypeSO)electronicProduct.ASICType,
                ElectronicProductType = (OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO)electronicProduct.ElectronicProductType,
                Name = electronicProduct.Name,
                Number = electronicProduct.Number,
                Version = electronicProduct.Version,
                Notes = electronicProduct.Notes,
                Deleted = electronicProduct.Deleted,
                Active = electronicProduct.Active,
                Assigned = electronicProduct.Assigned,
                CreationInformation =
                {
                Mode = (OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductCreationModeSO)electronicProduct.CreationInfo_Mode,
                Username = electronicProduct.CreationInfo_Username,
                DateTime = electronicProduct.CreationInfo_DateTime,
                },
                BoardInfo =
                {
                Number = (short)electronicProduct.BoardNumber,
                Version = (short)electronicProduct.BoardVersion,
                BoardVersionChecked = electronicProduct.BoardVersionChecked,
                },
                CLIQListSizes =
                {
                CLIQListSizes1 = electronicProduct.CLIQListSizes1,
                CLIQListSizes2 = electronicProduct.CLIQListSizes2,
                CLIQListSizes3 = electronicProduct.CLIQListSizes3,
                CLIQListSizes4 = electronicProduct.CLIQListSizes4,
                CLIQListSizes5 = electronicProduct.CLIQListSizes5,
                CLIQListSizes6 = electronicProduct.CLIQListSizes6,
                LOTMaxSize = electronicProduct.CLIQListSizes1,
                LOALMaxSize = electronicProduct.CLIQListSizes2,
                NATMaxSize = electronicProduct.CLIQListSizes3,
                FATMaxSize = electronicProduct.CLIQListSizes4,
                ATBufferMaxSize = electronicProduct.CLIQListSizes5,
                MaxTimeWindows = electronicProduct.CLIQListSizes5, // same as ATBufferSize
                LOAKMaxSize = electronicProduct.CLIQListSizes1, // same as LOTMaxSize
                LOUKMaxSize = electronicProduct.CLIQListSizes2, // same as LOALMaxSize
                SysLogMaxSize = electronicProduct.CLIQListSizes6,
                },
                ElectronicProductGeneralFeatures =
                {
                HandleLogicalGroups = electronicProduct.Features_HandleLogicalGroups,
                WriteToFlashAfterBigCapLoading = electronicProduct.Features_WriteToFlashAfterBigCapLoading,
                CLIQSysLog =
                {
                    HandleSysLog = electronicProduct.Features_HandleSysLog,
                    SysLogLevel = electronicProduct.Features_SysLogLevel,
                    SysLogTime = electronicProduct.Features_SysLogTime,
                },
                SupportCLIQGO = electronicProduct.Features_SupportCLIQGO,
                ComponentAssembled = electronicProduct.Features_ComponentAssembled,
                ShutdownTimeOut = (short)electronicProduct.Features_ShutdownTimeOut,
                AuditTrailUsePermited = electronicProduct.Features_AuditTrailUsePermited,
                NATIndexActivated = electronicProduct.Features_NATIndexActivated,
                AuditRepeatTime = electronicProduct.Features_AuditRepeatTime,
                RecordingInAuditTrailActivated =
                    electronicProduct.Features_RecordingInAuditTrailActivated,
                BuzzerActivated = electronicProduct.Features_BuzzerActivated,
                LEDOperationActivated = electronicProduct.Features_LEDOperationActivated,
                AutomaticDSTAdjustment = electronicProduct.Features_AutomaticDSTAdjustment,
                CloseEventRecordingInAuditTrail =
                    electronicProduct.Features_CloseEventRecordingInAuditTrail,
                },
                ElectronicProductRemotePDFeatures =
                {
                RemotePDOptionsType =
                    (OnlineSOs.Enumerations.ElectronicProducts.Firmwares.RemotePDOptionsTypeSO)
                    electronicProduct.Features_RemotePDOptionsType,
                HandleAlternativePDFCodes = electronicProduct.Features_HandleAlternativePDFCodes,
                },
                ElectronicProductKeyFeatures =
                {
                Quartz = electronicProduct.Features_Quartz,
                ScheduleOverMidNight = electronicProduct.Features_ScheduleOverMidNight,
                QtyTimeWindows = electronicProduct.Features_QtyTimeWindows,
                HandleExpirationRights = electronicProduct.Features_HandleExpirationRights,
                KeyHardTry = electronicProduct.Features_KeyHardTry,
                GoodIndicationDelay = (short)electronicProduct.Features_GoodIndicationDelay,
                BadIndicationDelay = (short)electronicProduct.Features_BadIndicationDelay,
                BatteryNoLoadIsDriven = (short)electronicProduct.Features_BatteryNoLoadIsDriven,
                BatteryDrivingLoad = (short)electronicProduct.Features_BatteryDrivingLoad,
                CircularNormalAuditTrail = electronicProduct.Features_CircularNormalAuditTrail,
                },
                ElectronicProductCylFeatures =
                {
                MotorInfo =
                {
                    MotorDriver = electronicProduct.Features_MotorDriver,
                    MotorHardTry = electronicProduct.Features_MotorHardTry,
                    MotorDirection =
                    (OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO)
                    electronicProduct.Features_MotorDirection,
                },
                LoadBigCapTo2_7v = electronicProduct.Features_LoadBigCapTo2_7v,
                SupportDelayLockOptions = electronicProduct.Features_SupportDelayLockOptions,
                ElectricalClosing = electronicProduct.Features_ElectricalClosing,
                LockSaunaSchedule = electronicProduct.Features_LockSaunaSchedule,
                SequenceLock = electronicProduct.Features_SequenceLock,
                SequenceLockKeyGroup = electronicProduct.Features_SequenceLockKeyGroup,
                },
                AACompanyCode = (OnlineSOs.Enumerations.General.AACompanyCodeSO)electronicProduct.AACompanyCode,
                RecordVersion = electronicProduct.RecordVersion,               
                Guid = electronicProduct.Guid,

            };

            // This runs after the object initializer has filled MotorInfo, so MotorDriver is
            // already copied from the section when the stored options string is parsed into that
            // same MotorInfo instance.
            ElectronicProductSOConversions.HexToMotorDriverOptions(electronicProduct.Features_MotorDriverOptions, res.ElectronicProductCylFeatures.MotorInfo);
            // The delay lock time is narrowed to a byte, so any stored value above 255 keeps only
            // its low eight bits.
            res.ElectronicProductCylFeatures.DelayLockTime = (byte) electronicProduct.Features_DelayLockTime;
            // VerboseNAT and ExternalMemory go back into the key features group, the same group
            // the writer reads them from.
            res.ElectronicProductKeyFeatures.VerboseNAT = electronicProduct.Features_VerboseNAT;
            res.ElectronicProductKeyFeatures.ExternalMemory = electronicProduct.Features_ExternalMemory;
            // The section's ForCLIQConnect maps to ForCLIQConnectKeys in the key features, the
            // same pair the writer uses in the other direction. The pairing mode check below reads
            // this section value.
            res.ElectronicProductKeyFeatures.ForCLIQConnectKeys = electronicProduct.ForCLIQConnect;
            // UseShortTimeSequenceLock belongs to the cylinder features, while the two online-open
            // settings that follow belong to the general features. Each goes back into the group
            // it was read from.
            res.ElectronicProductCylFeatures.UseShortTimeSequenceLock = electronicProduct.Features_UseShortTimeSequenceLock;
            res.ElectronicProductGeneralFeatures.RequireOnlineOpen = electronicProduct.Features_RequireOnlineOpen;
            res.ElectronicProductGeneralFeatures.OnlineOpenOverrideCredentials = electronicProduct.Features_OnlineOpenOverrideCredentials;
            // KeyTimeResetAtEveryPOR is the last plain copy before the conditional pairing mode.
            res.ElectronicProductKeyFeatures.KeyTimeResetAtEveryPOR = electronicProduct.Features_KeyTimeResetAtEveryPOR;
            // PairingMode is restored only for products marked ForCLIQConnect and is null for all
            // others. The writer stores a null PairingMode as the enum default, so without this
            // check a product that had no pairing mode would come back with the default value set.
            res.ElectronicProductKeyFeatures.PairingMode = electronicProduct.ForCLIQConnect ? electronicProduct.Features_PairingMode : (OnlineSOs.Enumerations.ElectronicProducts.PairingMode?)null;

            // The record's MotorInfo now holds both the copied driver fields and the values parsed
            // from the options string, because both were written into that same instance.
            return res;
        }


        /// <summary>
        /// Packs the options of the selected motor driver into a fixed 16-byte block and returns it
        /// as hexadecimal text. The layout depends on MotorDriver, and any driver other than 1, 2
        /// or 3 yields sixteen zero bytes.
        /// </summary>
        public static string MotorDriverOptionsToHex(ElectronicProductMotorInfoSO motorInfo)
        {
            // The buffer length is fixed at 16 regardless of driver, so the text always covers the
            // same number of bytes. Bytes a driver does not use stay zero.
            var data = new byte[16];

            // The buffer starts zeroed, so no default branch is needed, and a driver outside 1 to
            // 3 skips every case. For driver 1 with 3 pulses, pulse length 10, delay between
            // pulses 20, 2 tries, 300 between tries and tail 5, the bytes are 03 0A 14 02 01 2C 05
            // followed by nine zero bytes.
            switch (motorInfo.MotorDriver)
            {
                // Driver 1 layout: pulse count, pulse length, delay between pulses, try count, a
                // two-byte delay between tries, and the low force tail length in byte 6.
                case 1:
                    // These assignments need no cast, which shows that the driver 1 single-byte
                    // options are already byte values and fit their slot.
                    data[0] = motorInfo.MotorDriverOptions_1_NumberOfPulses;
                    data[1] = motorInfo.MotorDriverOptions_1_PulseLength;
                    data[2] = motorInfo.MotorDriverOptions_1_DelayBetweenPulses;
                    data[3] = motorInfo.MotorDriverOptions_1_NumberOfTries;
                    // Sixteen-bit values are written high byte first. For example, a delay of 300
                    // becomes 0x01 in byte 4 and 0x2C in byte 5.
                    data[4] = (byte)(motorInfo.MotorDriverOptions_1_DelayBetweenTries >> 8);
                    // Masking with 255 keeps the low eight bits, and the shift before it supplies
                    // the next eight. Any bits above the sixteenth are dropped by the byte casts.
                    data[5] = (byte)(motorInfo.MotorDriverOptions_1_DelayBetweenTries & 255);
                    // The tail length ends the driver 1 layout. Bytes 7 to 15 keep their initial
                    // zero for this driver.
                    data[6] = motorInfo.MotorDriverOptions_1_LowForceTailLength;
                    // Breaking here keeps the driver 1 bytes from being overwritten by another
                    // layout.
                    break;
                // Driver 2 layout: byte 0 is the pulse count and byte 1 the try count. Bytes 2 to
                // 7 hold the pulse lengths, bytes 8 and 9 hold the delay between tries, bytes 10
                // to 14 hold the delays between pulses, and byte 15 holds the tail length.
                case 2:
                    // Driver 2 stores the pulse count first. Both loops below use that count as
                    // their bound, so it decides how many entries of the two arrays are read.
                    data[0] = motorInfo.MotorDriverOptions_2_NumberOfPulses;
                    // The try count sits in byte 1 for driver 2, whereas driver 3 puts its try
                    // count in byte 5.
                    data[1] = motorInfo.MotorDriverOptions_2_NumberOfTries;

                    // One pulse length is written per pulse starting at byte 2. The layout has
                    // room for at most six before the delay field at byte 8, and the PulseLength
                    // array must hold at least as many entries as the pulse count.
                    for (var i = 0;
                         i < motorInfo.MotorDriverOptions_2_NumberOfPulses;
                         i++)
                    {
                        // Pulse i lands at byte 2 + i. For example, with 3 pulses, entries 0 to 2
                        // fill bytes 2 to 4, and bytes 5 to 7 stay zero.
                        data[2 + i] = motorInfo.MotorDriverOptions_2_PulseLength[i];
                    }

                    // The delay between tries is written after the pulse lengths, high byte first,
                    // at fixed offsets 8 and 9.
                    data[8] = (byte)(motorInfo.MotorDriverOptions_2_DelayBetweenTries >> 8);
                    // The low byte of the delay between tries goes to byte 9, directly after the
                    // high byte in byte 8.
                    data[9] = (byte)(motorInfo.MotorDriverOptions_2_DelayBetweenTries & 255);

                    // There is one delay between each pair of pulses, so the count is one less
                    // than the pulse count. For example, 4 pulses give 3 delays in bytes 10 to 12.
                    // With a pulse count of zero the bound is -1 and nothing is written.
                    for (var i = 0;
                         i < motorInfo.MotorDriverOptions_2_NumberOfPulses - 1;
                         i++)
                    {
                        // Delay i lands at byte 10 + i. For example, with 3 pulses, PulseDelay
                        // entries 0 and 1 fill bytes 10 and 11, and bytes 12 to 14 stay zero.
                        data[10 + i] = motorInfo.MotorDriverOptions_2_PulseDelay[i];
                    }

                    // The tail length always sits in the last byte, independent of how many pulses
                    // were written.
                    data[15] = motorInfo.MotorDriverOptions_2_LowForceTailLength;
                    // Leaving the switch here keeps the driver 2 layout intact before the bytes
                    // are encoded.
                    break;
                // Driver 3 uses 16-bit pulse length, delay between pulses and delay between tries,
                // each written high byte first. The try count is in byte 5 and the tail length in
                // byte 8.
                case 3:
                    // Driver 3 holds a single pulse length for all pulses rather than one per
                    // pulse. For a pulse length of 1000 (0x03E8), byte 1 becomes 0x03 and byte 2
                    // becomes 0xE8.
                    data[0] = motorInfo.MotorDriverOptions_3_NumberOfPulses;
                    data[1] = (byte)(motorInfo.MotorDriverOptions_3_PulseLength >> 8);
                    data[2] = (byte)(motorInfo.MotorDriverOptions_3_PulseLength & 255);
                    // The delay between pulses follows the pulse length in bytes 3 and 4, again
                    // high byte first.
                    data[3] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenPulses >> 8);
                    data[4] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenPulses & 255);
                    // The try count needs no cast, so it is already a single byte.
                    data[5] = motorInfo.MotorDriverOptions_3_AmountOfTries;
                    data[6] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenTries >> 8);
                    data[7] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenTries & 255);
                    // The tail length ends the driver 3 layout in byte 8. Bytes 9 to 15 stay zero.
                    data[8] = motorInfo.MotorDriverOptions_3_LowForceTailLength;
                    break;
            }

            // All sixteen bytes are encoded whatever the driver, including the unused zero ones.
            // The reverse conversion passes this same stored string to
            // ElectronicProductSOConversions.HexToMotorDriverOptions.
            return MiscSOConversions.BytesToHexadecimal(data);
        }

        /// <summary>
        /// Builds the system section. Several fields are fixed rather than copied, and missing
        /// dates are replaced with set values, so the section never carries a null date.
        /// </summary>
        public static ISGUFI_SectionData SystemSOToPRIVARELSystem(PRIVAREL privarel, SystemSO systemSO)
        {
            // InUse, InUseBy and InUseByInstallation are written as not in use whatever the record
            // says. The creation date falls back to DateTime.MinValue when it is null. The
            // updating, importing and CMX export dates fall back to the fixed date built inline
            // when they are null or equal to DateTime.MinValue. So a record never updated is
            // written with that fixed date, while a missing creation date is written as MinValue.
            // BrandingCode comes from IDBrandingCode, unlike the electronic product section's
            // zero. The export status goes through PublishRequestSOConversions.
            var section = new PRIVAREL_Systems_1_0(privarel)
                          {
                              IDInstallation           = systemSO.IDInstallation, 
                              ID                       = systemSO.ID,
                              SystemNo                 = systemSO.SystemNo, 
                              Project                  = systemSO.Project,
                              SystemType               = (byte)systemSO.SystemType
                            , InUse                    = false,
                              InUseBy                  = 0,
                              Image                    = systemSO.Image,
            Address1                 = systemSO.Address.Address1
                          , Address2                 = systemSO.Address.Address2
                          , City                     = systemSO.Address.City
                          , ZipCode                  = systemSO.Address.ZipCode
                          , State                    = systemSO.Address.State
                          , Country                  = systemSO.Address.Country,
                                CreationInfo_ProgramType = (byte) systemSO.CreationInformation.ProgramType,
                                CreationInfo_Username    = systemSO.CreationInformation.Username,
                                CreationInfo_DateTime    = systemSO.CreationInformation.DateTime ?? DateTime.MinValue,
                                UpdatingInfo_ProgramType = (byte) systemSO.UpdatingInformation.ProgramType,
                                UpdatingInfo_Username    = systemSO.UpdatingInformation.Username,
                                UpdatingInfo_DateTime =
                                    (systemSO.UpdatingInformation.DateTime == null || systemSO.UpdatingInformation.DateTime == DateTime.MinValue) ?
                                        new DateTime(1800, 1, 1, 0, 0, 0) : (systemSO.UpdatingInformation.DateTime ?? DateTime.MinValue),
                                UpdatingInfo_Version = systemSO.UpdatingInformation.Version,
                              ImportingInfo_ProgramType  = (byte) systemSO.ImportingInformation.ProgramType, 
                              ImportingInfo_Username     = systemSO.ImportingInformation.Username,
                                ImportingInfo_DateTime =
                                    (systemSO.ImportingInformation.DateTime == null || systemSO.ImportingInformation.DateTime == DateTime.MinValue) ?
                                        new DateTime(1800, 1, 1, 0, 0, 0) : (systemSO.ImportingInformation.DateTime ?? DateTime.MinValue),
                              Notes                    = systemSO.Notes, 
                              PrivateNotes             = systemSO.PrivateNotes,
                              Lockings                 = LockingsToFlags(systemSO.Lockings),
                              ExportingInfo_CMX_Username = systemSO.ExportingInformation.ExportingInformation_CMX.Username,
                              ExportingInfo_CMX_DateTime =
                                  (systemSO.ExportingInformation.ExportingInformation_CMX.DateTime == null || systemSO.ExportingInformation.ExportingInformation_CMX.DateTime == DateTime.MinValue) ?
                                      new DateTime(1800, 1, 1, 0, 0, 0) : (systemSO.ExportingInformation.ExportingInformation_CMX.DateTime ?? DateTime.MinValue),
                              ExportingInfo_CMX_Version = systemSO.ExportingInformation.ExportingInformation_CMX.Version,
                                BrandingCode               = systemSO.IDBrandingCode,
                                IDCustomer                 = systemSO.IDCustomer,
                                DCS_ID                     = systemSO.DCS_ID,
                                DCS_DeploymentEnvironment  = systemSO.DCS_DeploymentEnvironment,
                              ActivationCodeRandomPart   = systemSO.ActivationCodeRandomPart,
                              PendingChangesToDCS        = systemSO.PendingChangesToDCS,
                              MaxNumberOfCLIQGoCylinders = systemSO.MaxNumberOfCLIQGoCylinders,
                              SystemTimeZone             = systemSO.SystemTimeZone,
                              KeyAccessesMode            = (byte) systemSO.KeyAccessesMode,
                              SystemCylinderType         = (byte) systemSO.SystemCylinderType,
                              InUseByInstallation        = 0,
                              RecordVersion              = systemSO.RecordVersion,
                                IDInstallationInControl    = systemSO.IDInstallationInControl,
                                Deleted                    = systemSO.Deleted,
                                ExportingInfo_CMX_Status   = PublishRequestSOConversions.PublishingRequestStatusSOToByte(systemSO.ExportingInformation.ExportingInformation_CMX.Status),
                              ExportingInfo_CMX_ResultCode = systemSO.ExportingInformation.ExportingInformation_CMX.ResultCode,
                                IDInstallationCreated =  systemSO.CreationInformation.IDInstallationCreated,
        };

            // The returned section already carries the computed lockings integer and the replaced
            // dates, so callers do not need to normalise them again.
            return section;
        }

        /// <summary>
        /// Packs the four system locking states into a bit set: Calculated = 1, Programmed = 2,
        /// Exported = 4, Manually = 8. For example, Calculated and Exported together give 5, and no
        /// states give 0.
        /// </summary>
        private static int LockingsToFlags(SystemLockingsSO systemLockings)
        {
            // The value builds up one state at a time, and the result stays within 0 to 15.
            var res = 0;
            // Each state adds its own power of two, so the checks are independent and their order
            // does not matter. Because each bit is added at most once, += gives the same result as
            // a bitwise OR.
            if (systemLockings.Calculated)
            {
                res += 1;
            }
            // Programmed adds 2. For example, Calculated and Programmed together give 3.
            if (systemLockings.Programmed)
            {
                res += 2;
            }
            // Exported adds 4. For example, Programmed and Exported together give 6.
            if (systemLockings.Exported)
            {
                res += 4;
            }
            // Manually sets the highest of the four bits, so all four states together give 15.
            if (systemLockings.Manually)
            {
                res += 8;
            }
            // The result goes into the system section's Lockings field as a plain int. Other
            // sections take a Flags value the record already holds.
            return res;
        }

        /// <summary>
        /// Builds the mechanical position section. CreationPlace is stored as its numeric value,
        /// and Lockings as its flags.
        /// </summary>
        public static ISGUFI_SectionData MechanicalPositionSOTOSGUFIMechanicalPosition(PRIVAREL privarel, MechanicalPositionSO mechanicalPositionSO)
        {
            // Unlike the system section, Lockings here is the record's own Flags value.
            // CreationPlace is narrowed to a byte, while the key markers HasMechanicalKeys and
            // HasKeyGroups, IDAux and NextMechanicalKeyMarking are copied unchanged.
            var section = new PRIVAREL_MechanicalPositions_1_0(privarel)
                          {
                              IDInstallation = mechanicalPositionSO.IDInstallation,
                              IDSystem = mechanicalPositionSO.IDSystem,
                              ID = mechanicalPositionSO.ID,
                              Name = mechanicalPositionSO.Name,
                              Marking = mechanicalPositionSO.Marking,
                              AlternativeMarking = mechanicalPositionSO.AlternativeMarking,
                              HasMechanicalKeys = mechanicalPositionSO.HasMechanicalKeys,
                              Notes = mechanicalPositionSO.Notes,
                              CreationPlace = (byte) mechanicalPositionSO.CreationPlace,
                              Deleted = mechanicalPositionSO.Deleted,
                              HasKeyGroups =  mechanicalPositionSO.HasKeyGroups,
                              Lockings =  mechanicalPositionSO.Lockings.Flags,
                              IDAux =  mechanicalPositionSO.IDAux,
                              NextMechanicalKeyMarking = mechanicalPositionSO.NextMechanicalKeyMarking,
                              RecordVersion = mechanicalPositionSO.RecordVersion,
                          };

            // The section holds no identity or programming data, only naming, markers and the next
            // key marking.
            return section;
        }

        /// <summary>
        /// Builds the key group section. A key group without a name is written with an empty
        /// string, because the name is an optional value.
        /// </summary>
        public static ISGUFI_SectionData KeyGroupSOToPRIVARELKeyGroup(PRIVAREL privarel, KeyGroupSO keyGroupSO)
        {
            // Name is read through the Optional library's ValueOr, so an absent name becomes an
            // empty string rather than a missing value. NextElectronicKeyCLIQIdentityID is stored
            // under the Counters_ prefix, while NextElectronicKeyHwUID keeps its own name.
            // KeyGroupType is narrowed to a byte, and KeyGroupTypeApplied is copied as is.
            var section = new PRIVAREL_KeyGroups_1_0(privarel)
                          {
                              IDInstallation               = keyGroupSO.IDInstallation,
                              IDSystem = keyGroupSO.IDSystem,
                              IDMechanicalPosition = keyGroupSO.IDMechanicalPosition,
                              ID = keyGroupSO.ID,
                              Name = keyGroupSO.Name.ValueOr(string.Empty),
                              Notes = keyGroupSO.Notes,
                              KeyGroupType = (byte)keyGroupSO.KeyGroupType,
                              KeyGroupTypeApplied = keyGroupSO.KeyGroupTypeApplied,
                              Deleted = keyGroupSO.Deleted,
                              CLIQIdentity_Group = keyGroupSO.CLIQIdentity.Group,
                              CLIQIdentity_ID = keyGroupSO.CLIQIdentity.ID,
                              Counters_NextElectronicKeyCLIQIdentityID = keyGroupSO.NextElectronicKeyCLIQIdentityID,
                              Lockings = keyGroupSO.Lockings.Flags,
                              NextElectronicKeyHwUID = keyGroupSO.NextElectronicKeyHwUID,
                              RecordVersion = keyGroupSO.RecordVersion
                          };

            // The returned key group carries its position in the system through IDSystem and
            // IDMechanicalPosition, copied unchanged.
            return section;
        }

        /// <summary>
        /// Builds the electronic key section. Replaced is stored as 1 or 0, and the daylight saving
        /// start and end come from the key's DST information.
        /// </summary>
        public static ISGUFI_SectionData ElectronicKeySOToPRIVARELElectronicKey(PRIVAREL privarel, ElectronicKeySO electronicKeySO)
        {
            // Identity, lockings and every programming detail (hardware, wafer, options and
            // firmware) are flattened from the key's CLIQ programming information into
            // ProgrammingInfo_ fields. Replaced goes through BoolToByte, while Deleted and
            // ForCLIQConnect are assigned as they come. The assigned product ID sits on the key
            // itself, and the used product ID comes from the programming information.
            var section = new PRIVAREL_ElectronicKeys_1_2(privarel)
            {
                IDInstallation = electronicKeySO.IDInstallation,
                IDSystem = electronicKeySO.IDSystem,
                IDMechanicalPosition  = electronicKeySO.IDMechanicalPosition,
                IDKeyGroup  = electronicKeySO.IDKeyGroup,
                ID = electronicKeySO.ID,
                Name = electronicKeySO.Name,
                Marking = electronicKeySO.Marking,
                AlternativeMarking = electronicKeySO.AlternativeMarking,
                Notes = electronicKeySO.Notes,
                ElectronicKeyType  = (byte)electronicKeySO.ElectronicKeyType,
                Deleted = electronicKeySO.Deleted,
                CLIQIdentity_Group = electronicKeySO.CLIQIdentity.Group,
                CLIQIdentity_ID = electronicKeySO.CLIQIdentity.ID,
                Lockings = electronicKeySO.Lockings.Flags,
                ProgrammingInfo_Mode = (byte)electronicKeySO.CLIQProgrammingInformation.ProgrammingMode,
                ProgrammingInfo_DateTime = electronicKeySO.CLIQProgrammingInformation.ProgrammingDateTime,
                ProgrammingInfo_SerialNumber = electronicKeySO.CLIQProgrammingInformation.SerialNumber,
                ProgrammingInfo_IDElectronicProductUsed = electronicKeySO.CLIQProgrammingInformation.IDElectronicProductUsed,
                IDElectronicProductAssigned = electronicKeySO.IDElectronicProductAssigned,
                ProgrammingInfo_Hardware_CompVersion = electronicKeySO.CLIQProgrammingInformation.HardwareInformation.CompVersion,
                ProgrammingInfo_Hardware_BoardDateStamp = electronicKeySO.CLIQProgrammingInformation.HardwareInformation.BoardDateStamp,
                ProgrammingInfo_Wafer_Sort = electronicKeySO.CLIQProgrammingInformation.WaferInformation.Sort,
                ProgrammingInfo_Wafer_Lot = electronicKeySO.CLIQProgrammingInformation.WaferInformation.Lot,
                ProgrammingInfo_Wafer_Number = electronicKeySO.CLIQProgrammingInformation.WaferInformation.Number,
                ProgrammingInfo_Wafer_CoordinateX = electronicKeySO.CLIQProgrammingInformation.WaferInformation.CoordinateX,
                ProgrammingInfo_Wafer_CoordinateY = electronicKeySO.CLIQProgrammingInformation.WaferInformation.CoordinateY,
                ProgrammingInfo_Options_AA = electronicKeySO.CLIQProgrammingInformation.OptionsInformation.AAOptions,
                ProgrammingInfo_Options_C = electronicKeySO.CLIQProgrammingInformation.OptionsInformation.COptions,
                ProgrammingInfo_Firmware_DownloadedStatus = (byte)electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.DownloadedStatus,
                ProgrammingInfo_Firmware_BoardFCode = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardFCode,
                ProgrammingInfo_Firmware_BoardAACode = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardAACode,
                ProgrammingInfo_Firmware_BoardFlavorCode = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardFlavorCode,
                ProgrammingInfo_Firmware_BoardMajorVersion = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardMajorVersion,
                ProgrammingInfo_Firmware_BoardMinorVersion = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardMinorVersion,
                ProgrammingInfo_Firmware_BoardStamp = electronicKeySO.CLIQProgrammingInformation.FirmwareInformation.BoardStamp,
                StartDST = electronicKeySO.DaylightSavingTimeInformation.StartDateTime,
                EndDST = electronicKeySO.DaylightSavingTimeInformation.EndDateTime,
                Replaced = BoolToByte(electronicKeySO.Replaced),
                RecordVersion = electronicKeySO.RecordVersion,
                ForCLIQConnect = electronicKeySO.ForCLIQConnect,
                CatalogNr = electronicKeySO.CatalogNr
            };

            // The electronic key section is returned with its daylight saving start and end copied
            // without conversion.
            return section;
        }

        /// <summary>
        /// Builds the cylinder section. Either side may be null, and each side-dependent field is
        /// set only when its side exists, otherwise it keeps the section default.
        /// </summary>
        public static ISGUFI_SectionData CylinderSOToPRIVARELCylinder(PRIVAREL privarel, CylinderSO cylinderSO)
        {
            // The initializer sets only the fields that do not depend on either cylinder side.
            // CreationPlace and InstalledStatus are narrowed to bytes, and Color, Locktype and
            // Location are copied unchanged.
            var section = new PRIVAREL_Cylinders_1_1(privarel)
                          {
                              IDInstallation = cylinderSO.IDInstallation,
                              IDSystem = cylinderSO.IDSystem,
                              ID = cylinderSO.ID,
                              Name = cylinderSO.Name,
                              SecondName = cylinderSO.SecondName,
                              Marking = cylinderSO.Marking,
                              AlternativeMarking = cylinderSO.AlternativeMarking,
                              Color = cylinderSO.Color,
                              Locktype = cylinderSO.Locktype,
                              CreationPlace = (byte)cylinderSO.CreationPlace,
                              Location = cylinderSO.Location,
                              Notes = cylinderSO.Notes,
                              InstalledStatus = (byte)cylinderSO.InstalledStatus
                          };
            // A missing A side leaves SideTypeA untouched, so the value from the section
            // constructor remains.
            if (cylinderSO.ASide != null)
            {
                section.SideTypeA = (byte)cylinderSO.ASide.SideType;
            }
            // The B side gets its type on the same terms as the A side: only its presence is
            // checked, not its type.
            if (cylinderSO.BSide != null)
            {
                section.SideTypeB = (byte)cylinderSO.BSide.SideType;
            }
            // The null checks are repeated per field but test the same references, so each side
            // gets either both its type and its length or neither.
            if (cylinderSO.ASide != null)
            {
                section.LengthA = cylinderSO.ASide.Length;
            }
            if (cylinderSO.BSide != null)
            {
                section.LengthB = cylinderSO.BSide.Length;
            }
            // Broken, Deleted and Lockings do not depend on either side, so they are copied for
            // every cylinder. The B-side lockings are handled separately further down.
            section.Broken = cylinderSO.Broken;
            section.Deleted = cylinderSO.Deleted;
            section.Lockings = cylinderSO.Lockings.Flags;
            // A-side identity and programming details are copied whenever the A side exists,
            // whatever its side type.
            if (cylinderSO.ASide != null)
            {
                // An A side of any type has its CLIQIdentity and CLIQProgrammingInformation
                // objects read here, so those objects must be present on it.
                section.CLIQIdentityA_Group = cylinderSO.ASide.CLIQIdentity.Group;
                section.CLIQIdentityA_ID = cylinderSO.ASide.CLIQIdentity.ID;
                section.ProgrammingInfoA_Mode = (byte)cylinderSO.ASide.CLIQProgrammingInformation.ProgrammingMode;
                section.ProgrammingInfoA_DateTime = cylinderSO.ASide.CLIQProgrammingInformation.ProgrammingDateTime;
                section.ProgrammingInfoA_SerialNumber = cylinderSO.ASide.CLIQProgrammingInformation.SerialNumber;
                section.ProgrammingInfoA_IDElectronicProductUsed = cylinderSO.ASide.CLIQProgrammingInformation.IDElectronicProductUsed;
                // The assigned product ID comes from the side itself, while the used product ID
                // just above comes from the side's programming information.
                section.IDElectronicProductAssignedA = cylinderSO.ASide.IDElectronicProductAssigned;
                section.ProgrammingInfoA_Hardware_CompVersion = cylinderSO.ASide.CLIQProgrammingInformation.HardwareInformation.CompVersion;
                section.ProgrammingInfoA_Hardware_BoardDateStamp = cylinderSO.ASide.CLIQProgrammingInformation.HardwareInformation.BoardDateStamp;
                section.ProgrammingInfoA_Wafer_Sort = cylinderSO.ASide.CLIQProgrammingInformation.WaferInformation.Sort;
                section.ProgrammingInfoA_Wafer_Lot = cylinderSO.ASide.CLIQProgrammingInformation.WaferInformation.Lot;
                section.ProgrammingInfoA_Wafer_Number = cylinderSO.ASide.CLIQProgrammingInformation.WaferInformation.Number;
                section.ProgrammingInfoA_Wafer_CoordinateX = cylinderSO.ASide.CLIQProgrammingInformation.WaferInformation.CoordinateX;
                section.ProgrammingInfoA_Wafer_CoordinateY = cylinderSO.ASide.CLIQProgrammingInformation.WaferInformation.CoordinateY;
                section.ProgrammingInfoA_Options_AA = cylinderSO.ASide.CLIQProgrammingInformation.OptionsInformation.AAOptions;
                section.ProgrammingInfoA_Options_C = cylinderSO.ASide.CLIQProgrammingInformation.OptionsInformation.COptions;
                // The downloaded status is the only firmware value that needs a byte cast. The
                // board codes, versions and stamp are copied with their own types.
                section.ProgrammingInfoA_Firmware_DownloadedStatus = (byte)cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.DownloadedStatus;
                section.ProgrammingInfoA_Firmware_BoardFCode = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardFCode;
                section.ProgrammingInfoA_Firmware_BoardAACode = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardAACode;
                section.ProgrammingInfoA_Firmware_BoardFlavorCode = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardFlavorCode;
                section.ProgrammingInfoA_Firmware_BoardMajorVersion = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardMajorVersion;
                section.ProgrammingInfoA_Firmware_BoardMinorVersion = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardMinorVersion;
                section.ProgrammingInfoA_Firmware_BoardStamp = cylinderSO.ASide.CLIQProgrammingInformation.FirmwareInformation.BoardStamp;
            }


            // B-side identity and programming details are copied only for a B side that is neither
            // Mechanical nor None (no keyway, no component). For those two types, and for a missing B side,
            // the fields keep their section defaults.
            if (cylinderSO.BSide != null && cylinderSO.BSide.SideType != CylinderSideTypeSO.Mechanical && cylinderSO.BSide.SideType != CylinderSideTypeSO.None)
            {
                // Each B-side field mirrors an A-side field line for line. When a field is added
                // to one side, the other side usually needs the same line.
                section.CLIQIdentityB_Group = cylinderSO.BSide.CLIQIdentity.Group;
                section.CLIQIdentityB_ID = cylinderSO.BSide.CLIQIdentity.ID;
                section.ProgrammingInfoB_Mode = (byte)cylinderSO.BSide.CLIQProgrammingInformation.ProgrammingMode;
                section.ProgrammingInfoB_DateTime = cylinderSO.BSide.CLIQProgrammingInformation.ProgrammingDateTime;
                section.ProgrammingInfoB_SerialNumber = cylinderSO.BSide.CLIQProgrammingInformation.SerialNumber;
                section.ProgrammingInfoB_IDElectronicProductUsed = cylinderSO.BSide.CLIQProgrammingInformation.IDElectronicProductUsed;
                // As on the A side, the assigned product ID is read from the side and not from its
                // programming information.
                section.IDElectronicProductAssignedB = cylinderSO.BSide.IDElectronicProductAssigned;
                section.ProgrammingInfoB_Hardware_CompVersion = cylinderSO.BSide.CLIQProgrammingInformation.HardwareInformation.CompVersion;
                section.ProgrammingInfoB_Hardware_BoardDateStamp = cylinderSO.BSide.CLIQProgrammingInformation.HardwareInformation.BoardDateStamp;
                section.ProgrammingInfoB_Wafer_Sort = cylinderSO.BSide.CLIQProgrammingInformation.WaferInformation.Sort;
                section.ProgrammingInfoB_Wafer_Lot = cylinderSO.BSide.CLIQProgrammingInformation.WaferInformation.Lot;
                section.ProgrammingInfoB_Wafer_Number = cylinderSO.BSide.CLIQProgrammingInformation.WaferInformation.Number;
                section.ProgrammingInfoB_Wafer_CoordinateX = cylinderSO.BSide.CLIQProgrammingInformation.WaferInformation.CoordinateX;
                section.ProgrammingInfoB_Wafer_CoordinateY = cylinderSO.BSide.CLIQProgrammingInformation.WaferInformation.CoordinateY;
                section.ProgrammingInfoB_Options_AA = cylinderSO.BSide.CLIQProgrammingInformation.OptionsInformation.AAOptions;
                section.ProgrammingInfoB_Options_C = cylinderSO.BSide.CLIQProgrammingInformation.OptionsInformation.COptions;
                // Only the downloaded status is narrowed here, matching the A-side handling.
                section.ProgrammingInfoB_Firmware_DownloadedStatus = (byte)cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.DownloadedStatus;
                section.ProgrammingInfoB_Firmware_BoardFCode = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardFCode;
                section.ProgrammingInfoB_Firmware_BoardAACode = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardAACode;
                section.ProgrammingInfoB_Firmware_BoardFlavorCode = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardFlavorCode;
                section.ProgrammingInfoB_Firmware_BoardMajorVersion = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardMajorVersion;
                section.ProgrammingInfoB_Firmware_BoardMinorVersion = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardMinorVersion;
                section.ProgrammingInfoB_Firmware_BoardStamp = cylinderSO.BSide.CLIQProgrammingInformation.FirmwareInformation.BoardStamp;
            }

            // Replaced is the only cylinder flag stored through BoolToByte, because the section
            // keeps it as a byte.
            section.Replaced = BoolToByte(cylinderSO.Replaced);
            // The access offset is always written as zero here and is not taken from the record.
            section.AccessesOffset = 0;
            // IDAux and Model are copied unchanged, independent of the sides.
            section.IDAux = cylinderSO.IDAux;
            section.Model = cylinderSO.Model;

            // Both the B-side lockings and RecordVersion are set only when LockingsSideB is
            // present. Without it, RecordVersion keeps the section default.
            if (cylinderSO.LockingsSideB != null) // for backwards compatibility
            {
                // The B-side lockings are stored as their Flags value, the same form as the shared
                // Lockings field.
                section.LockingsSideB = cylinderSO.LockingsSideB.Flags;
                section.RecordVersion = cylinderSO.RecordVersion;
            }
            // CatalogNr is copied for every cylinder, after the optional block, so it does not
            // depend on LockingsSideB.
            section.CatalogNr = cylinderSO.CatalogNr;

            // Fields skipped above for a missing or non-electronic side reach the caller with
            // their section defaults.
            return section;
        }

        /// <summary>
        /// Writes only the header of a key access list. The access bytes are always empty and
        /// ParentID is always zero, whatever the record holds.
        /// </summary>
        public static ISGUFI_SectionData KeyAccessSOToPRIVARELKeyAccess(PRIVAREL privarel, KeyAccessesSO keyAccessesSO)
        {
            // KeyType goes through KeyAccessesSOConversions.KeyTypeAccessesSOToByte instead of a
            // plain cast. IDKey links the header to its key. The empty Accesses array is a real
            // zero-length array, not null.
            var section = new PRIVAREL_KeyAccesses_1_0(privarel)
                          {
                              IDInstallation = keyAccessesSO.IDInstallation,
                              IDSystem = keyAccessesSO.IDSystem,
                              KeyType = KeyAccessesSOConversions.KeyTypeAccessesSOToByte(keyAccessesSO.KeyType),
                              IDKey = keyAccessesSO.IDKey,
                              Accesses = new byte[0],
                              ParentID = 0 
                          };
            // The header section is returned without any accesses. Any access data has to be
            // written by some other step.
            return section;
        }
        /// <summary>
        /// Builds the C key section, copying identity, lockings and all programming details field
        /// for field.
        /// </summary>
        public static ISGUFI_SectionData CKeySOToPRIVARELCkey(PRIVAREL privarel, CKeySO ckeySO)
        {
            // Same identity, lockings and programming layout as the electronic key builder, plus
            // Active. CKeyType and the two mode values are narrowed to bytes, and ForCLIQConnect
            // and CatalogNr are copied unchanged.
            var section = new PRIVAREL_CKeys_1_2(privarel)
                          {
                              IDInstallation = ckeySO.IDInstallation,
                              IDSystem = ckeySO.IDSystem,
                              ID = ckeySO.ID,
                              Name = ckeySO.Name,
                              Marking = ckeySO.Marking,
                              AlternativeMarking = ckeySO.AlternativeMarking,
                              Notes = ckeySO.Notes,
                              CKeyType = (byte)ckeySO.CKeyType,
                              Deleted = ckeySO.Deleted,
                              CLIQIdentity_Group = ckeySO.CLIQIdentity.Group,
                              CLIQIdentity_ID = ckeySO.CLIQIdentity.ID,
                              Lockings = ckeySO.Lockings.Flags,
                              ProgrammingInfo_Mode = (byte)ckeySO.CLIQProgrammingInformation.ProgrammingMode,
                              ProgrammingInfo_DateTime = ckeySO.CLIQProgrammingInformation.ProgrammingDateTime,
                              ProgrammingInfo_SerialNumber = ckeySO.CLIQProgrammingInformation.SerialNumber,
                              ProgrammingInfo_IDElectronicProductUsed = ckeySO.CLIQProgrammingInformation.IDElectronicProductUsed,
                              IDElectronicProductAssigned = ckeySO.IDElectronicProductAssigned,
                              ProgrammingInfo_Hardware_CompVersion = ckeySO.CLIQProgrammingInformation.HardwareInformation.CompVersion,
                              ProgrammingInfo_Hardware_BoardDateStamp = ckeySO.CLIQProgrammingInformation.HardwareInformation.BoardDateStamp,
                              ProgrammingInfo_Wafer_Sort = ckeySO.CLIQProgrammingInformation.WaferInformation.Sort,
                              ProgrammingInfo_Wafer_Lot = ckeySO.CLIQProgrammingInformation.WaferInformation.Lot,
                              ProgrammingInfo_Wafer_Number = ckeySO.CLIQProgrammingInformation.WaferInformation.Number,
                              ProgrammingInfo_Wafer_CoordinateX = ckeySO.CLIQProgrammingInformation.WaferInformation.CoordinateX,
                              ProgrammingInfo_Wafer_CoordinateY = ckeySO.CLIQProgrammingInformation.WaferInformation.CoordinateY,
                              ProgrammingInfo_Options_AA = ckeySO.CLIQProgrammingInformation.OptionsInformation.AAOptions,
                              ProgrammingInfo_Options_C = ckeySO.CLIQProgrammingInformation.OptionsInformation.COptions,
                              ProgrammingInfo_Firmware_DownloadedStatus = (byte)ckeySO.CLIQProgrammingInformation.FirmwareInformation.DownloadedStatus,
                              ProgrammingInfo_Firmware_BoardFCode = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardFCode,
                              ProgrammingInfo_Firmware_BoardAACode = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardAACode,
                              ProgrammingInfo_Firmware_BoardFlavorCode = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardFlavorCode,
                              ProgrammingInfo_Firmware_BoardMajorVersion = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardMajorVersion,
                              ProgrammingInfo_Firmware_BoardMinorVersion = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardMinorVersion,
                              ProgrammingInfo_Firmware_BoardStamp = ckeySO.CLIQProgrammingInformation.FirmwareInformation.BoardStamp,
                              Active = ckeySO.Active,
                              RecordVersion = ckeySO.RecordVersion,
                              ForCLIQConnect = ckeySO.ForCLIQConnect,
                              CatalogNr = ckeySO.CatalogNr
                          };

            // The C key section is returned with Active and Deleted copied side by side, so an
            // inactive or deleted key keeps both markers in the file.
            return section;
        }

        /// <summary>
        /// Builds the system counter section. Every next-ID counter is copied unchanged, so the
        /// file resumes numbering where the record left off.
        /// </summary>
        public static ISGUFI_SectionData SystemCounterToPRIVARELSystemCounter(PRIVAREL privarel, SystemCountersSO systemCountersSO)
        {
            // Each counter is copied as is. None is incremented here or compared with the IDs
            // already in use, so the next-ID values are only as correct as the record that
            // supplies them.
            var section = new PRIVAREL_SystemCounters_1_0(privarel)
                          {
                              IDInstallation            = systemCountersSO.IDInstallation,
                              IDSystem                  = systemCountersSO.IDSystem,
                              NextIDMechanicalPosition  = systemCountersSO.NextIDMechanicalPosition,
                              NextIDMechanicalKey       = systemCountersSO.NextIDMechanicalKey,
                              NextIDCylinder            = systemCountersSO.NextIDCylinder,
                              NextIDKeyGroup            = systemCountersSO.NextIDKeyGroup,
                              NextIDElectronicKey       = systemCountersSO.NextIDElectronicKey,
                              NextIDRemotePD            = systemCountersSO.NextIDRemotePD,
                              NextIDLocalPD             = systemCountersSO.NextIDLocalPD,
                              NextIDCKey                = systemCountersSO.NextIDCKey,
                              NextKeyGroupHwGroup       = systemCountersSO.NextKeyGroupHwGroup,
                              NextCylinderHwGroup       = systemCountersSO.NextCylinderHwGroup,
                              NextCKeySecurityUID       = systemCountersSO.NextCKeySecurityUID,
                              NextMasterCKeySecurityUID = systemCountersSO.NextMasterCKeySecurityUID,
                              NextSubMasterCKeySecurityUID = systemCountersSO.NextSubMasterCKeySecurityUID,
                          };

            // The counters section belongs to one system through IDInstallation and IDSystem.
            return section;
        }

        /// <summary>
        /// Builds the user section. Contact items are serialised into one raw value by the shared
        /// parser before storing.
        /// </summary>
        public static ISGUFI_SectionData UserSOToPRIVARELUser(PRIVAREL privarel, UserSO userSO)
        {
            // ContactInformation is built in two steps. The item list first becomes an
            // IContactInformation through ContactInformationItemsToIContactInformation, and that
            // result is then serialised by ContactInformationToRaw. Some names change on the way:
            // Username becomes UserName, Image becomes UserImage and Language becomes
            // UserLanguage. UserType is narrowed to a byte.
            var section = new PRIVAREL_Users_1_1(privarel)
                         {
                             Guid = userSO.Guid,
                             IDInstallation = userSO.IDInstallation,
                             ID = userSO.ID,
                             UserName = userSO.Username,
                             Titulation = userSO.PersonName.Titulation,
                             FirstName = userSO.PersonName.FirstName,
                             MiddleName = userSO.PersonName.MiddleName,
                             Surname = userSO.PersonName.Surname,
                             Suffix = userSO.PersonName.Suffix,
                             UserType = (byte)userSO.UserType,
                             UserImage = userSO.Image,
                             ContactInformation = TransceiverUtils.ContactInformationParser.ContactInformationToRaw(TransceiverUtils.ContactInformationParser.ContactInformationItemsToIContactInformation(userSO.ContactInformationItems)),
                             Active = userSO.Active, 
                             LoggedIn = userSO.LoggedIn,
                             Notes = userSO.Notes,                            
                             UserLanguage = userSO.Language,
                             RecordVersion = userSO.RecordVersion,
                             IDKey = userSO.IDKey,
                             Deleted = userSO.Deleted,
                             HasReadEULA = userSO.HasReadEULA,
                             StopProcessing = userSO.StopProcessing
                         };
            // The user section keeps LoggedIn, HasReadEULA and StopProcessing exactly as the
            // record held them.
            return section;
        }

        

        /// <summary>
        /// Builds the reseller section, copying each field unchanged.
        /// </summary>
        public static ISGUFI_SectionData ResellerSOToPRIVARELReseller(PRIVAREL privarel, ResellerSO resellerSO)
        {
            // The reseller record is copied without any narrowing or conversion. ActivationCode,
            // ResellerNumber and Guid go across exactly as the record holds them.
            return new PRIVAREL_Reseller_1_1(privarel)
            {
                ID = resellerSO.ID,
                ResellerID = resellerSO.ResellerID,
                ActivationCode = resellerSO.ActivationCode,
                DisplayName = resellerSO.DisplayName,
                Email = resellerSO.Email,
                MobilePhone = resellerSO.MobilePhone,
                PrefixPhone = resellerSO.PrefixPhone,
                RecordVersion = resellerSO.RecordVersion,
                Guid = resellerSO.Guid,
                ResellerNumber = resellerSO.ResellerNumber
            };
        }

        /// <summary>
        /// Wraps already prepared secure system data in its section. The bytes are stored exactly
        /// as passed.
        /// </summary>
        public static ISGUFI_SectionData CLIQSecureSystemInfoToSGUFICLIQSecureSystemInfo(PRIVAREL privarel, byte[] data)
        {
            // Only SecureData is set. No installation, system or record version is attached to
            // this section, so the caller must pair it with the right system.
            var section = new PRIVAREL_CLIQSecureSystemInfo_1_0(privarel)
                          {
                              SecureData = data
                          };
            // The secure data section is returned holding the caller's array reference.
            return section;
        }

        /// <summary>
        /// Builds the system ID card section from separate values rather than from a record. The
        /// PIN code bytes are stored exactly as passed.
        /// </summary>
        public static ISGUFI_SectionData SystemIDCardInfoToPRIVARELSystemIDCardInfo(PRIVAREL privarel,string IDCard, int cardVersion, int IDCardPINCodeListID, byte IDCardStatus,int NextIDCardPINCodePosition, byte[] PINCodes )
        {
            // This builder takes no record, so the caller assembles the card values. cardVersion,
            // IDCardPINCodeListID and NextIDCardPINCodePosition are ints, and IDCardStatus is a
            // byte. Each parameter maps to the section property of the same name.
            var section = new PRIVAREL_SystemIDCard_1_1(privarel)
                          {
                              IDCard = IDCard,
                              CardVersion = cardVersion,
                              IDCardStatus = IDCardStatus,
                              NextIDCardPINCodePosition = NextIDCardPINCodePosition,
                              PINCodes = PINCodes,
                              IDCardPINCodeListID = IDCardPINCodeListID
                          };
            // The ID card section is returned with the PIN codes array as given and the next
            // position exactly as passed in.
            return section;
        }

      

        /// <summary>
        /// Maps true to 1 and false to 0, the byte form used for flag fields in the sections.
        /// </summary>
        private static byte BoolToByte(bool value)
        {
            // Used for the customer's PrivateEndUser and for the Replaced flag of electronic keys
            // and cylinders.
            return value ? (byte)1 : (byte)0;
        }
    }
}
