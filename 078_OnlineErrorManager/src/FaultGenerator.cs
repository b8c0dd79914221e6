using System;
using System.ServiceModel;

using CLIQAPI.Exceptions.ACKs;
using CLIQAPI.Exceptions.Authentication;
using CLIQAPI.Exceptions.Base;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.Encryption;
using CLIQAPI.Exceptions.Firmware.Diagnostics;
using CLIQAPI.Exceptions.General;
using CLIQAPI.Exceptions.ImportExport;
using CLIQAPI.Exceptions.IDCards;
using CLIQAPI.Exceptions.Managers;
using CLIQAPI.Exceptions.Managers.CryptoKeys;
using CLIQAPI.Exceptions.Managers.Groups;
using CLIQAPI.Exceptions.Managers.RandomModifiers;
using CLIQAPI.Exceptions.Managers.Software;
using CLIQAPI.Exceptions.Managers.Systems;
using CLIQAPI.Exceptions.Managers.SystemKeys;
using CLIQAPI.Exceptions.PaperKeys;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Exceptions.RandomNumberGenerator;
using CLIQAPI.Exceptions.RemotePD;
using CLIQAPI.Exceptions.SerialNoEncryptionKeys;
using CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys;
using CLIQAPI.Exceptions.TokenKeys;

using CustomExceptions;
using CustomExceptions.Certificates;
using CustomExceptions.Certificates.Base;
using CustomExceptions.CLIQPreparation;
using CustomExceptions.CLIQPreparation.Base;
using CustomExceptions.Counters.CompanyCounters;
using CustomExceptions.Counters.CompanyCounters.Base;
using CustomExceptions.Counters.Counters;
using CustomExceptions.Counters.Counters.Base;
using CustomExceptions.Counters.InstallationCounters;
using CustomExceptions.Counters.InstallationCounters.Base;
using CustomExceptions.Counters.SystemCounters;
using CustomExceptions.DCS;
using CustomExceptions.DCS.Base;
using CustomExceptions.DCS.DCSRequestResult;
using CustomExceptions.DCS.DCSRequestResult.Base;
using CustomExceptions.Entities.AAKeys.Base;
using CustomExceptions.Entities.AuditEvents.Base;
using CustomExceptions.Entities.Backups;
using CustomExceptions.Entities.Base;
using CustomExceptions.Entities.Bootloaders.Base;
using CustomExceptions.Entities.BrandingCodes.Base;
using CustomExceptions.Entities.CKeys.Base;
using CustomExceptions.Entities.CLIQ.Base;
using CustomExceptions.Entities.CustomTask;
using CustomExceptions.Entities.CustomTask.Base;
using CustomExceptions.Entities.CustomTask.RebuildBackupsList;
using CustomExceptions.Entities.Cylinders.Base;
using CustomExceptions.Entities.Customers.Base;
using CustomExceptions.Entities.Downloader.Base;
using CustomExceptions.Entities.ElectronicKeys.Base;
using CustomExceptions.Entities.ElectronicProducts.Base;
using CustomExceptions.Entities.Firmwares.Base;
using CustomExceptions.Entities.Installation.Base;
using CustomExceptions.Entities.KeyAccesses.Base;
using CustomExceptions.Entities.KeyGroups.Base;
using CustomExceptions.Entities.Keys.Base;
using CustomExceptions.Entities.MechanicalPositions.Base;
using CustomExceptions.Entities.Publishing;
using CustomExceptions.Entities.Resellers;
using CustomExceptions.Entities.RemotePDs.Base;
using CustomExceptions.Entities.SearchMarkings.Base;
using CustomExceptions.Entities.System.Base;
using CustomExceptions.Entities.SystemCYMENEXGenerator.Base;
using CustomExceptions.Entities.Users.Base;
using CustomExceptions.Entities.Users.ContactInformation.Base;
using CustomExceptions.Entities.Users.UserRights.Base;
using CustomExceptions.Entities.Versions.Base;
using CustomExceptions.General;
using CustomExceptions.General.Others;
using CustomExceptions.General.Others.Base;
using CustomExceptions.MagneticCard;
using CustomExceptions.Online.Authentication;
using CustomExceptions.Online.Authentication.Base;
using CustomExceptions.Online.Authorization;
using CustomExceptions.Online.Authorization.Base;
using CustomExceptions.Online.BackupStorageManager;
using CustomExceptions.Online.BackupStorageManager.Base;
using CustomExceptions.Online.Enrolment;
using CustomExceptions.Online.Enrolment.Base;
using CustomExceptions.Online.Edit.Base;
using CustomExceptions.Online.ExternalSecurityProviders;
using CustomExceptions.Online.ExternalSecurityProviders.Base;
using CustomExceptions.Online.General;
using CustomExceptions.Online.InstallationAuthorization;
using CustomExceptions.Online.InstallationAuthorization.Base;
using CustomExceptions.Online.OnlineSession;
using CustomExceptions.Online.OnlineSession.Base;
using CustomExceptions.Online.PINCode;
using CustomExceptions.Online.PINCode.Base;
using CustomExceptions.Online.Programming;
using CustomExceptions.Online.Programming.Base;
using CustomExceptions.Online.SecureServer.Backups;
using CustomExceptions.Online.SecureServer.Base;
using CustomExceptions.Online.SecureServer.Binaries;
using CustomExceptions.Online.SecureServer.CLIQPreparation;
using CustomExceptions.Online.SecureServer.EncryptionKeys;
using CustomExceptions.Online.SecureServer.General;
using CustomExceptions.Online.SecureServer.Multicommand;
using CustomExceptions.Online.SecureServer.OperationContext;
using CustomExceptions.Online.SecureServer.PublishingRequests;
using CustomExceptions.Online.SecureServer.SecureServerSessions;
using CustomExceptions.Online.SecureServer.Systems;
using CustomExceptions.Online.SecureServerCertificates;
using CustomExceptions.Online.SecureServerCertificates.Base;
using CustomExceptions.Online.Validation.Authentication;
using CustomExceptions.Online.Validation.AuditEvents;
using CustomExceptions.Online.Validation.Backups;
using CustomExceptions.Online.Validation.Base;
using CustomExceptions.Online.Validation.Bootloaders;
using CustomExceptions.Online.Validation.CKeys;
using CustomExceptions.Online.Validation.CLIQPreparation;
using CustomExceptions.Online.Validation.Cylinders;
using CustomExceptions.Online.Validation.DataTypes;
using CustomExceptions.Online.Validation.DCSSettings;
using CustomExceptions.Online.Validation.Downloaders;
using CustomExceptions.Online.Validation.ElectronicKeys;
using CustomExceptions.Online.Validation.ElectronicProducts;
using CustomExceptions.Online.Validation.Enrolment;
using CustomExceptions.Online.Validation.Firmwares;
using CustomExceptions.Online.Validation.General;
using CustomExceptions.Online.Validation.GetFieldValues;
using CustomExceptions.Online.Validation.Installations;
using CustomExceptions.Online.Validation.InstallationRights;
using CustomExceptions.Online.Validation.KeyGroups;
using CustomExceptions.Online.Validation.MechanicalPositions;
using CustomExceptions.Online.Validation.PreselectedElectronicProducts;
using CustomExceptions.Online.Validation.Publishing;
using CustomExceptions.Online.Validation.RemotePDs;
using CustomExceptions.Online.Validation.SetupOptions;
using CustomExceptions.Online.Validation.SystemCYMENEXGenerator;
using CustomExceptions.Online.Validation.Systems;
using CustomExceptions.Online.Wipe;
using CustomExceptions.Online.Wipe.Base;
using CustomExceptions.OneTimePasswords.Base;
using CustomExceptions.Services.EncryptionKeys;
using CustomExceptions.Services.EncryptionKeys.Base;
using CustomExceptions.Services.UsersServices.UsernameValidationPolicy;
using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using CustomExceptions.TransceiverReaders;
using CustomExceptions.TransceiverReaders.Base;

using DatabaseManager.Exceptions.Base;

using OnlineSOs.Faults;
using OnlineSOs.FaultsAndErrors;

using System.Web.Script.Serialization;

namespace OnlineErrorManager
{
    /// <summary>
    /// Translates server-side exceptions into WCF faults that carry a numeric error code. Every
    /// public path ends in a throw, so callers never get control back from these methods.
    /// </summary>
    public static class FaultGenerator
    {
         /// <summary>
         /// Builds the typed fault and throws it. The optional parameter travels inside the fault
         /// alongside the reason and code, so a client can read an extra value such as a maximum
         /// length.
         /// </summary>
         public static void ThrowHeimdalServicesFault(string reason,
                                                     int errorCode,
                                                     object parameter = null)
         {
            var hsFault = new HeimdalServicesFault(reason, errorCode, parameter);
            // The fault code is always "Server", and the FaultReason repeats the message text.
            // Clients tell errors apart by the numeric code held inside HeimdalServicesFault, not
            // by the FaultCode.
            throw new FaultException<HeimdalServicesFault>(hsFault, new FaultReason(reason), new FaultCode("Server"));
         }

         /// <summary>
         /// Maps an exception to an error code by testing its type against a long chain of "is"
         /// checks, and throws on the first match. Because every call to ThrowHeimdalServicesFault
         /// throws, the first matching check wins and no later check runs. Order therefore matters
         /// wherever one exception type derives from another: a base-type check placed above a more
         /// specific one would hide the specific code. Anything that matches nothing falls through
         /// to code 1 at the end. A null argument makes every "is" check false, and the final line
         /// then dereferences e.Message, which throws a NullReferenceException instead of a fault.
         /// </summary>
         public static void ThrowHeimdalServicesFault(Exception e)
         {
            // This group covers entity exceptions. An EntityException with no matching subtype is
            // not thrown here; it falls through to the later groups and finally to code 1.
            if (e is EntityException)
            {
                if(e is EntitiesCLIQException)
                {
                    // Only these two CLIQ entity subtypes get their own codes. Any other
                    // EntitiesCLIQException keeps falling through the checks that follow.
                    if (e is CustomExceptions.Entities.CLIQ.CLIQProgrammingModeTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 272);
                    }
                    if (e is CustomExceptions.Entities.CLIQ.CLIQProgrammingFirmwareDownloadedStatusNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 273);
                    }
                }
                if(e is CustomExceptions.Entities.AAKeys.Base.AAKeyException)
                {
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotResetPINPUKTriesException)
                    {
                        // AAKey codes are not sequential. Code 80 is not produced in this group,
                        // and RKey failures share the AAKey base type but use codes in the 268 and
                        // 460s ranges.
                        ThrowHeimdalServicesFault(e.Message, 82);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPINTriesUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 83);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPUKTriesUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 84);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.AAKeyNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 85);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 77);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotDisabledException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 78);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 79);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.AAKeyNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 81);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.InstallationNotAssignedToAAKeyException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 86);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 268);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyOnlyNormalAAKeysCanBeDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 461);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 467);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 468);
                    }
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPossibleToRegisterInDCSException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 556);
                    }
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotPossibleToRegisterInDCSException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 557);
                    }
                }
                if (e is CustomExceptions.Entities.BrandingCodes.Base.BrandingCodeException)
                {
                    if(e is CustomExceptions.Entities.BrandingCodes.BrandingCodeNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 61);
                    }
                    if (e is CustomExceptions.Entities.BrandingCodes.BrandingCodeAlreadyExistsOrCannotBeCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 62);
                    }
                    if (e is CustomExceptions.Entities.BrandingCodes.BrandingCodeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 219);
                    }
                }
                if (e is CustomExceptions.Entities.Customers.Base.CustomerBaseException)
                {
                    if(e is CustomExceptions.Entities.Customers.CustomerNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 27);
                    }
                    if(e is CustomExceptions.Entities.Customers.CustomerNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 26);
                    }
                    if(e is CustomExceptions.Entities.Customers.CustomerNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 25);
                    }
                    if (e is CustomExceptions.Entities.Customers.CustomerEmailNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 250);
                    }
                    if(e is CustomExceptions.Entities.Customers.SearchCustomerFilterContainsNotValidCharactersException)
                    {
                        // Both customer search-filter failures map into the 2070s range, next to
                        // the search-marking filter codes (2069, 2070) further down. Keep the two
                        // ranges distinct when adding codes.
                        ThrowHeimdalServicesFault(e.Message, 2076);
                    }
                    if (e is CustomExceptions.Entities.Customers.SearchCustomerFilterLengthNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2075);
                    }
                }
                if (e is CustomExceptions.Entities.Downloader.Base.DownloaderException)
                {
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 92);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 97);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 90);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 91);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 93);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersCountDownloadersByTypeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 94);
                    }
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 95);
                    }
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 96);
                    }
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 98);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersLastMinorVersionNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 99);
                    }
                    // The "assigned" variants for downloaders, bootloaders and firmwares follow a
                    // pattern of plain, pre-selected and CLIQ-preparation. Their codes are not
                    // contiguous across entity types, so look up each code instead of deriving it.
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 264);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 492);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 428);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 498);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 499);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 500);
                    }
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 501);
                    }
                }
                if (e is CustomExceptions.Entities.Bootloaders.Base.BootloaderException)
                {
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2002);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2004);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2008);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2009);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2010);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2011);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersBinaryDataNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2012);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2013);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2015);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2016);
                    }
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2017);
                    }
                }
                if (e is CustomExceptions.Entities.Installation.Base.InstallationException)
                {
                    if (e is CustomExceptions.Entities.Installation.InstallationNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 7);
                    }
                    if (e is CustomExceptions.Entities.Installation.InstallationNotCreatedOrUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 9);
                    }
                }
                if (e is CustomExceptions.Entities.AuditEvents.Base.AuditEventsBaseException)
                {
                    if (e is CustomExceptions.Entities.AuditEvents.GetAuditEventsRangeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 512);
                    }
                    if (e is CustomExceptions.Entities.AuditEvents.AuditEventTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 516);
                    }
                }
                if (e is CustomExceptions.Entities.KeyAccesses.Base.KeyAccessesBaseException)
                {
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessGetAccessRangeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 460);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesLockchartAccessSideNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 487);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessLockchartDynamicKeyPaintModeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 488);
                    }
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 490);
                    }
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 489);
                    }
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesRangeNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 493);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessToggleElectronicKeyLockedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 623);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessToggleCylinderLockedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 624);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 625);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessTogleFullAuthorizationNotAllowed)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2073);
                    }
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesFullAccessesNotAllowedDynamicKeysInExtensionException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2074);
                    }
                }
                // Reseller exceptions are tested directly, without a base-type guard. They are
                // reached only when the exception is also an EntityException.
                if (e is CustomExceptions.Entities.Resellers.ResellerNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 89);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerNotUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 87);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 88);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerEmailNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 227);
                }
                if (e is CustomExceptions.Entities.System.Base.SystemBaseException)
                {
                    if (e is CustomExceptions.Entities.System.SystemCreatioInformationNotupdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 35);
                    }
                    if (e is CustomExceptions.Entities.System.SystemCustomerNotAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 42);
                    }
                    if (e is CustomExceptions.Entities.System.SystemCylinderTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 50);
                    }
                    if (e is CustomExceptions.Entities.System.SystemImportingInformationNotupdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 37);
                    }
                    if (e is CustomExceptions.Entities.System.SystemInUseInformationNotupdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 33);
                    }
                    if (e is CustomExceptions.Entities.System.SystemLockingsNotupdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 39);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 40);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 41);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 31);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotReleasedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 34);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 32);
                    }
                    if (e is CustomExceptions.Entities.System.SystemTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 49);
                    }
                    if (e is CustomExceptions.Entities.System.SystemUpdatingInformationNotupdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 36);
                    }
                    if (e is CustomExceptions.Entities.System.SystemAllInformationNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 51);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotOpenedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 495);
                    }
                }
                if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.Base.SystemCYMENEXGeneratorBaseException)
                {
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 105);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 104);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 103);
                    }
                    if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotInitializedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 242);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorAlreadyInitializedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 251);
                    }
                    if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotResetedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 256);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 257);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorReachedLimitException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 450);
                    }
                }
                if (e is CustomExceptions.Entities.Users.Base.UserException)
                {
                    if (e is CustomExceptions.Entities.Users.UserNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotCreatedOrUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 3);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 6);
                    }
                    if (e is CustomExceptions.Entities.Users.UserPasswordNotSetException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 5);
                    }
                    if (e is CustomExceptions.Entities.Users.IssueKeyToUserException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 176);
                    }
                    if (e is CustomExceptions.Entities.Users.RetrieveKeyFromUserException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 181);
                    }
                    if (e is CustomExceptions.Entities.Users.UserIsNotActiveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 421);
                    }
                    if (e is CustomExceptions.Entities.Users.UserIsDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 422);
                    }
                    if (e is CustomExceptions.Entities.Users.UserTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 423);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotAllowedInThisInstallationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 424);
                    }
                    if (e is CustomExceptions.Entities.Users.UserInstallationIsNotActiveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 425);
                    }
                    if (e is CustomExceptions.Entities.Users.UserMainEmailNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1040);
                    }
                    if (e is CustomExceptions.Entities.Users.UserRights.Base.UserRightsException)
                    {
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotCreatedException)
                        {
                            ThrowHeimdalServicesFault(e.Message, 241);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotUpdatedException)
                        {
                            ThrowHeimdalServicesFault(e.Message, 8);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotFoundException)
                        {
                            ThrowHeimdalServicesFault(e.Message, 166);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotValidException)
                        {
                            ThrowHeimdalServicesFault(e.Message, 167);
                        }
                        // UserRightsItemModeNotFoundException deliberately shares code 167 with
                        // UserRightsNotValidException. Clients cannot tell the two apart by code.
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsItemModeNotFoundException)
                        {
                            ThrowHeimdalServicesFault(e.Message, 167);
                        }
                    }
                    if (e is CustomExceptions.Entities.Users.ContactInformation.Base.UserContactInformationException)
                    {
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotAdded)
                        {
                            ThrowHeimdalServicesFault(e.Message, 215);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotDeleted)
                        {
                            ThrowHeimdalServicesFault(e.Message, 213);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotUpdated)
                        {
                            ThrowHeimdalServicesFault(e.Message, 214);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemErrorEmail)
                        {
                            ThrowHeimdalServicesFault(e.Message, 308);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotHaveMainEmail)
                        {
                            ThrowHeimdalServicesFault(e.Message, 309);
                        }
                    }
                }
                if (e is CustomExceptions.Entities.Firmwares.Base.FirmwareException)
                {
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 118);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 123);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 116);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 117);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 119);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresFirmwaresByTypeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 120);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 121);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 122);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 124);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresLastMinorVersionNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 125);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresASICTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 337);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 338);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 491);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 429);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 336);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 504);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 505);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 506);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 507);
                    }
                }
                if (e is CustomExceptions.Entities.ElectronicProducts.Base.ElectronicProductsBaseException)
                {
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 127);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCountElectronicProductsByTypeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 128);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 129);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 131);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 130);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsLastVersionNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 132);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsASICTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 339);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 340);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCreationModeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 341);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsRemotePDOptionsTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 342);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCylinderMotorDriverNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 343);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotUpdatedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 356);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 509);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsExportException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2055);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsImportException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2061);
                    }
                }
                if (e is CustomExceptions.Entities.Cylinders.Base.CylindersBaseException)
                {
                    if (e is CustomExceptions.Entities.Cylinders.CylinderNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 276);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderCreationPlaceNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 281);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderInstalledStatusNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 282);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderSideTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 283);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyExportedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 433);
                    }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderNotDeletedException)
                      {
                        ThrowHeimdalServicesFault(e.Message, 434);
                      }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderProgrammingSideNotValidException)
                      {
                        ThrowHeimdalServicesFault(e.Message, 562);
                      }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyProgrammedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 2064);
                    }
                }
            }
            // From here on the entity-type groups sit outside the EntityException block. These
            // exception types are matched whether or not they derive from EntityException.
            if (e is CustomExceptions.Entities.CKeys.Base.CKeysException)
            {
                if(e is CustomExceptions.Entities.CKeys.CKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 319);
                }
                if (e is CustomExceptions.Entities.CKeys.NormalCKeyNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 360);
                }
                if(e is CustomExceptions.Entities.CKeys.OnlyNormalCKeysCanBeDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 435);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 436);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyExportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 439);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyNotUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2031);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2062);
                }
            }
            if (e is CustomExceptions.Entities.ElectronicKeys.Base.ElectronicKeysBaseException)
            {
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 271);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 279);
                }
                if (e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 296);
                }
                if (e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 358);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyExportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 437);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 438);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2065);
                }
            }
            if (e is CustomExceptions.Entities.SearchMarkings.Base.SearchMarkingsBaseException)
            {
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2068);
                }
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2069);
                }
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterContainsNotValidCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2070);
                }
            }
            if (e is CustomExceptions.Entities.RemotePDs.Base.RemotePDsBaseException)
            {
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2022);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2024);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2026);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyExportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2027);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2028);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2030);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2063);
                }
            }
            if (e is CustomExceptions.Entities.KeyGroups.Base.KeyGroupsBaseException)
            {
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 270);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 280);
                }
                if (e is CustomExceptions.Entities.KeyGroups.KeyGroupNotUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 298);
                }
                if (e is CustomExceptions.Entities.KeyGroups.KeyGroupNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 359);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasBeenAlreadyExportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 440);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyExportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 441);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 442);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2066);
                }
            }
            if (e is CustomExceptions.Entities.MechanicalPositions.Base.MechanicalPositionsBaseException)
            {
                if (e is CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 303);
                }
                if (e is CustomExceptions.Entities.MechanicalPositions.KeyCreationPlaceNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 304);
                }
                if (e is CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 454);
                }
            }
            if (e is CustomExceptions.Entities.Versions.Base.VersionsException)
            {
                if (e is CustomExceptions.Entities.Versions.VersionNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 136);
                }
            }
            if (e is CustomExceptions.Entities.Keys.Base.KeysBaseException)
            {
                if(e is CustomExceptions.Entities.Keys.KeyTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 483);
                }
            }
            // The publishing, backup and restore exceptions below have no shared base-type guard.
            // Each one is tested against every exception that reaches this point.
            if(e is SystemNotPublishedException)
            {
                ThrowHeimdalServicesFault(e.Message, 524);
            }
            if(e is PublishingRequestStatusNotValidException)
            {
                ThrowHeimdalServicesFault(e.Message, 525);
            }
            if(e is PublishingRequestThisCYMENEXAlreadyExistsException)
            {
                ThrowHeimdalServicesFault(e.Message, 526);
            }
            if(e is ThereAreNoElementsToPublishException)
            {
                ThrowHeimdalServicesFault(e.Message, 629);
            }
            if(e is ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException)
            {
                ThrowHeimdalServicesFault(e.Message, 635);
            }
            if(e is BackupRequestTypeNotValidException)
            {
                ThrowHeimdalServicesFault(e.Message, 1002);
            }
            if(e is BackupRequestStatusNotValidException)
            {
                ThrowHeimdalServicesFault(e.Message, 1003);
            }
            if(e is SystemNotBackupException)
            {
                ThrowHeimdalServicesFault(e.Message, 1013);
            }
            if(e is RestoreInformationNotFoundException)
            {
                ThrowHeimdalServicesFault(e.Message, 1039);
            }
            // Inside the custom-task group the codes are out of order (1074, 1078, 1079, 1075 to
            // 1077). Code 1078 is reported for a rebuild list that cannot be found.
            if(e is CustomTaskBaseException)
            {
                if(e is CustomTaskTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1074);
                }
                if(e is RebuildInfoListCannotBeFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1078);
                }
                if(e is CustomTaskDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1079);
                }
                if(e is CustomTaskRebuildBackupListStateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1075);
                }
                if(e is CustomTaskRebuildBackupListAlreadyInProgressException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1076);
                }
                if(e is CustomTaskRebuildBackupListsCannotBeCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1077);
                }
            }
            if (e is CustomExceptions.Customization.Base.CustomizationException)
            {
                if (e is CustomExceptions.Customization.ConfigurationData.Base.ConfigurationDataException)
                {
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 10);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSSettingsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 63);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataSecureServerSettingsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 64);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataEmailServerInformationNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 65);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 66);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataCLIQPreparationSettingsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 427);
                    }
                    if(e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 521);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 548);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 549);
                    }
                    if(e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataAutomaticBackupSettingsNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1006);
                    }
                }
                if (e is CustomExceptions.Customization.InstallationRights.Base.InstallationRightsException)
                {
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 11);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 72);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsParseException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 212);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 221);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 222);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 223);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 530);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableCreateECLIQCylindersException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 224);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableMechanicalCodesCylindersException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 225);
                    }
                }
                if (e is CustomExceptions.Customization.SetupOptions.Base.SetupOptionsException)
                {
                    if (e is CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 12);
                    }
                    // The save exceptions reuse the not-found codes. Installation setup options
                    // use 12 for both, and user setup options use 13 for both.
                    if (e is CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 12);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 13);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 13);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsCodeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 443);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsParseException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 444);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsEncoderException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 445);
                    }
                    // A magnetic card reader type error is matched only when the exception is also
                    // a SetupOptionsException, because this check is nested inside that group.
                    if(e is MagneticCardReaderTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 195);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsCodeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 196);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsParseException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 197);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsEncoderException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 198);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 199);
                    }
                }
                if (e is CustomExceptions.Customization.DefaultSelections.Base.DefaultSelectionsException)
                {
                    if (e is CustomExceptions.Customization.DefaultSelections.DefaultSelectionsLoadException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 70);
                    }
                    if (e is CustomExceptions.Customization.DefaultSelections.DefaultSelectionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 71);
                    }
                }
                if (e is CustomExceptions.Customization.PickedFields.Base.PickedFieldsException)
                {
                    if (e is CustomExceptions.Customization.PickedFields.PickedFieldsNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 75);
                    }
                }
            }
            if (e is CustomExceptions.Counters.Base.CountersBaseException)
            {
                if(e is CustomExceptions.Counters.Counters.Base.CountersException)
                {
                    if (e is CountersGetNextIDCustomerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 15);
                    }
                    if (e is CountersGetNextIDInstallationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 16);
                    }
                    if (e is CountersGetNextIDResellerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 17);
                    }
                }
                if (e is CustomExceptions.Counters.CompanyCounters.Base.CompanyCountersException)
                {
                    if (e is CompanyCountersGetNextAAKeyHWUIDException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 19);
                    }
                    if (e is CompanyCountersGetNextMasterAAKeyHWUIDException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 18);
                    }
                    if (e is CompanyCountersGetNextIDAAKeyException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 23);
                    }
                    if (e is CompanyCountersGetNextIDFirmwareException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 22);
                    }
                    if (e is CompanyCountersGetNextIDBootloaderException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 21);
                    }
                    if (e is CompanyCountersGetNextIDElectronicProductException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 24);
                    }
                    if (e is CompanyCountersGetNextIDDownloaderException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 20);
                    }
                }
                if (e is CustomExceptions.Counters.InstallationCounters.Base.InstallationCountersException)
                {
                    if (e is InstallationCountersGetNextIDSystemException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 102);
                    }
                    if (e is InstallationCountersGetNextIDUserException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 100);
                    }
                    if (e is InstallationCountersSetInitialInstallationCountersByIDException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 101);
                    }
                }
                if(e is SystemCountersNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 455);
                }
            }
            // Every DatabaseManagerException maps to the single code 43, whatever its subtype.
            if (e is DatabaseManagerException)
            {
                ThrowHeimdalServicesFault(e.Message, 43);
            }
            if (e is TransceiverReaderException)
            {
                if (e is TransceiverReaderUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, 44);
                }
                if (e is TransceiverReaderCustomerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 45);
                }
                if (e is TransceiverReaderInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 46);
                }
                if (e is TransceiverReaderSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 47);
                }
                if (e is TransceiverReaderConfigurationDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 48);
                }
                if (e is TransceiverReaderBrandingCodeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 60);
                }
                if (e is TransceiverReaderSystemCYMENEXGeneratorException)
                {
                    ThrowHeimdalServicesFault(e.Message, 106);
                }
                if (e is TransceiverReaderSystemIDCardsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 107);
                }
                if (e is TransceiverReaderDownloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 114);
                }
                if(e is TransceiverReaderBootloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2000);
                }
                if (e is TransceiverReaderFirmwareException)
                {
                    ThrowHeimdalServicesFault(e.Message, 115);
                }
                if (e is TransceiverReaderElectronicProductException)
                {
                    ThrowHeimdalServicesFault(e.Message, 126);
                }
                if (e is TransceiverReaderVersionFilesException)
                {
                    ThrowHeimdalServicesFault(e.Message, 134);
                }
                if (e is TransceiverReaderVersionsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 135);
                }
                if (e is TransceiverReaderUserRightsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 184);
                }
                if (e is TransceiverReaderElectronicKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 267);
                }
                if (e is TransceiverReaderKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 269);
                }
                if (e is TransceiverReaderCylinderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 274);
                }
                if (e is TransceiverReaderConfigurationRequiredClientVersionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 291);
                }
                if (e is TransceiverReaderMechanicalPositionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 321);
                }
                if (e is TransceiverReaderCKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 320);
                }
                if (e is TransceiverReaderKeyAccessesException)
                {
                    ThrowHeimdalServicesFault(e.Message, 496);
                }
                if(e is TransceiverReaderRemotePDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2025);
                }
                if(e is TransceiverReaderBackupInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1000);
                }
                if(e is TransceiverReaderBackupRequestException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1001);
                }
                if(e is TransceiverReaderCustomTaskException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1080);
                }
                if(e is TransceiverReaderMarkingResultsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2071);
                }
            }
            if (e is EncryptionKeysException)
            {
                if (e is EncryptionKeysNotSetException)
                {
                    ThrowHeimdalServicesFault(e.Message, 52);
                }
                if (e is EncryptionKeysGetGenericInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 53);
                }
                if (e is EncryptionKeysGetSecureFirmwareKFwInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 54);
                }
                if (e is EncryptionKeysGetFunctionalityException)
                {
                    ThrowHeimdalServicesFault(e.Message, 55);
                }
                if (e is EncryptionKeysGetLauncherSourceInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 56);
                }
            }
            // Certificate errors always end in a fault. Any CertificateException without a
            // specific subtype gets code 69 from the unconditional throw at the end of this block,
            // so no certificate error reaches the generic code 1.
            if (e is CertificateException)
            {
                if (e is CertificateIDNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 68);
                }
                if (e is CertificateSelectValidDCSCertificatesException)
                {
                    ThrowHeimdalServicesFault(e.Message, 67);
                }
                if (e is ClientCertificateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 609);
                }
                if (e is ClientCertificateIsExpiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 610);
                }
                ThrowHeimdalServicesFault(e.Message, 69);
            }
            if (e is OnlineSessionException)
            {
                if (e is OnlineSessionGenerateSessionInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 133);
                }
                if (e is OnlineSessionGetSessionInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 138);
                }
                if (e is OnlineSessionLoadConfigurationFileException)
                {
                    ThrowHeimdalServicesFault(e.Message, 139);
                }
                if (e is OnlineSessionDeleteUserSessionsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 140);
                }
                if (e is OnlineSessionSessionTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 141);
                }
                if (e is OnlineSessionAccessTokenExpiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 147);
                }
                if (e is OnlineSessionRefreshTokenExpiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 148);
                }
                if (e is OnlineSessionUpdateSessionInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 149);
                }
                if (e is OnlineSessionDeleteSessionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 150);
                }
                if (e is OnlineSessionAdministratorRightsRequiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 152);
                }
                if (e is OnlineSessionGetSessionListException)
                {
                    ThrowHeimdalServicesFault(e.Message, 153);
                }
                if(e is OnlineSessionMasterAAKeyReplacementTimeExpiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1050);
                }
                if(e is OnlineSessionPaperKeysTimeExpiredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1055);
                }
            }
            if (e is OnlineEnrolmentException)
            {
                if (e is OnlineEnrolmentAddingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 191);
                }
                if (e is OnlineEnrolmentRemovingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 192);
                }
            }
            if (e is OnlineAccessRightsException)
            {
                if (e is OnlineAccessRightsInstallationDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 154);
                }
                if (e is OnlineAccessRightsUserDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 155);
                }
                if (e is OnlineAccessRightsNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 168);
                }
                if (e is OnlineAccessRightsAAKeyDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 175);
                }
            }
            if (e is OnlineInstallationRightsException)
            {
                if (e is OnlineInstallationRightsNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 240);
                }
            }
            if (e is OnlineAuthenticationException)
            {
                if (e is OnlineAuthenticationTokenKeyNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 299);
                }
                if (e is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 416);
                }
                if (e is OnlineAuthenticationTokenKeyPINNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 417);
                }
                if (e is OnlineAuthenticationTokenKeyPUKNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 418);
                }
                if (e is OnlineAuthenticationTokenKeyPINDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, 419);
                }
                if (e is OnlineAuthenticationTokenKeyPUKDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, 420);
                }
            }
            if (e is OnlinePINCodeAuthenticationException)
            {
                if (e is OnlinePINCodeAuthenticationCannotBeAuthenticatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 607);
                }
            }
            if (e is CLIQPreparationCustomBaseException)
            {
                if(e is CLIQPreparationCustomElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 405);
                }
                if(e is CLIQPreparationCustomMarkingAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 406);
                }
                if(e is CLIQPreparationCannotGetDownloaderFirmwaresToUseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 430);
                }
            }
            // Validation errors form the largest group. They are tested in one flat run after the
            // base check, and the namespaces of the types do not always match their names; for
            // example, some system and CYMENEX checks live under the Users namespace.
            if(e is OnlineValidationException)
            {
                if (e is OnlineValidationGeneralNotInRangeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 158);
                }
                if (e is OnlineValidationGeneralAACompanyCodeNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, 173);
                }
                if (e is OnlineValidationGeneralRecordVersionNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 182);
                }
                if (e is OnlineValidationGeneralLanguageCodeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 165);
                }
                if (e is OnlineValidationGeneralAACompanyCodeIsUnknown)
                {
                    ThrowHeimdalServicesFault(e.Message, 188);
                }
                if (e is OnlineValidationGeneralCLIQQkeyGrupNotValid)
                {
                    ThrowHeimdalServicesFault(e.Message, 189);
                }
                if (e is OnlineValidationGeneralCLIQQkeyIDNotValid)
                {
                    ThrowHeimdalServicesFault(e.Message, 190);
                }
                if (e is OnlineValidationInstallationRightsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 220);
                }
                if (e is OnlineValidationGeneralNullNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 237);
                }
                if (e is OnlineValidationGeneralValueMustBeNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, 238);
                }
                if (e is OnlineValidationGeneralProgramTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 289);
                }
                if (e is OnlineValidationGeneralUserNotWorkingWithThisSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 293);
                }
                if (e is OnlineValidationGeneralFCodeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 305);
                }
                if (e is OnlineValidationGeneralRecordsRangeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 513);
                }
                if (e is OnlineValidationGeneralToDateTimeLaterThanFromDateTimeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 515);
                }
                
                if (e is OnlineValidationDataTypesStringNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, 163);
                }
                if (e is OnlineValidationDataTypesStringLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 164);
                }
                if (e is OnlineValidationDataTypesByteArrayLengthNotValidException)
                {
                    // This is the only mapping that passes a parameter. MaxLength is sent with the
                    // fault so the client can report the allowed length. The cast cannot yield
                    // null here, because the type was just checked.
                    ThrowHeimdalServicesFault(e.Message, 172, (e as OnlineValidationDataTypesByteArrayLengthNotValidException).MaxLength);
                }
                if (e is OnlineValidationDataTypesBooleanValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 204);
                }
                if (e is OnlineValidationDataTypesInt32ValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 203);
                }
                if (e is OnlineValidationDataTypesShortValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 370);
                }
                if (e is OnlineValidationDataTypesStringEmptyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 217);
                }
                if (e is OnlineValidationDataTypesMinValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 230);
                }
                if(e is OnlineValidationDataTypesTimeValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1005);
                }
                
                if (e is OnlineValidationGetFieldValueIDFieldNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 160);
                }
                if (e is OnlineValidationGetFieldValueEncodingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 161);
                }
                if (e is OnlineValidationValueDecodingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 171);
                }
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 137);
                }
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeTheMasterAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 462);
                }
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 466);
                }
                if(e is CustomExceptions.Online.Validation.Tokens.OnlineValidationAccessTokenForUsingPaperKeysNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1054);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysIDAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 174);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysNotIssuableException)
                {
                    ThrowHeimdalServicesFault(e.Message, 178);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysAAKeyNotIssuedToUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, 179);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 193);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, 314);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 463);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 539);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyIsNotNormalAAKeyForProgrammingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 540);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 543);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1041);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1042);
                }
                if(e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1043);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1044);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1045);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1047);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1048);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1051);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysSessionContextDataStateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1059);
                }
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPMaxAttempsReachedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1061);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPDoesNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1060);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPEmptyOrNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1056);
                }
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPCharactersNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1057);
                }
                if(e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPLenghtNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1058);
                }
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 469);
                }
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyIsNotNormalRKeyForProgrammingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 541);
                }
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 542);
                }
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 544);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationAuthenticationPINPUKLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 290);
                }
                if (e is OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType)
                {
                    ThrowHeimdalServicesFault(e.Message, 306);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUsernameException)
                {
                    ThrowHeimdalServicesFault(e.Message, 145);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersPasswordException)
                {
                    ThrowHeimdalServicesFault(e.Message, 146);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, 156);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 159);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 169);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotReceiveKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 177);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserDoesNotHaveKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 180);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserUsernameAlreadyExistException)
                {
                    ThrowHeimdalServicesFault(e.Message, 239);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotEnableDisableHimselfException)
                {
                    ThrowHeimdalServicesFault(e.Message, 294);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationCannotDeleteUserWithKeyAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 510);
                }
                // UsernameValidationPolicyTooShortException and
                // UsernameValidationPolicyTooLongException both report 1065, so clients see a
                // single length error with no direction.
                if (e is UserNameValidationPolicyBaseException)
                {
                    if (e is UsernameValidationPolicyEmptyException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1063);
                    }
                    if (e is UsernameValidationPolicyStartWithWhiteSpacesException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1064);
                    }
                    if (e is UsernameValidationPolicyTooShortException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1065);
                    }
                    if (e is UsernameValidationPolicyTooLongException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1065);
                    }
                    if (e is UsernameValidationPolicyInvalidCharactersException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 1066);
                    }
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserRightIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 170);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 206);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemGuidNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 207);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 208);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 209);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemValueNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 210);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemPrefixCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 211);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemErrorEmailException)
                {
                    ThrowHeimdalServicesFault(e.Message, 385);
                }
                if (e is CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 258);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 259);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsCYMENEXNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 447);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException)
                {
                    ThrowHeimdalServicesFault(e.Message, 448);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException)
                {
                    ThrowHeimdalServicesFault(e.Message, 449);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 453);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsSecureCardNotDefinedButNeededException)
                {
                    ThrowHeimdalServicesFault(e.Message, 473);
                }
                if (e is OnlineValidationSystemsIDCardNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 484);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedSystemsOfThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 502);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseAlreadyPublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 503);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedUSersWorkingWithItException)
                {
                    ThrowHeimdalServicesFault(e.Message, 508);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseThereIsAPublishingRequestException)
                {
                    ThrowHeimdalServicesFault(e.Message, 527);
                }
                if (e is OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1007);
                }
                if (e is OnlineValidationSystemsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1017);
                }
                if (e is OnlineValidationSystemsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1018);
                }
                if(e is OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1030);
                }
                if (e is OnlineValidationSystemsSystemInUseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2078);
                }
                if (e is OnlineValidationInstallationsIDInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 157);
                }
                if (e is OnlineValidationInstallationsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 216);
                }
                if (e is OnlineValidationInstallationsTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 236);
                }
                if (e is OnlineValidationInstallationsInstallationNameAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 266);
                }
                if (e is OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, 311);
                }
                if (e is CustomExceptions.Online.Validation.Resellers.OnlineValidationResellersIDResellerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 226);
                }
                if (e is CustomExceptions.Online.Validation.Resellers.OnlineValidationResellersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 228);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDCustomerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 260);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 265);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 452);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersErrorEmailException)
                {
                    ThrowHeimdalServicesFault(e.Message, 517);
                }
                if (e is OnlineValidationInstallationRightsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 218);
                }
                if (e is OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse)
                {
                    // This installation-rights check reports 239, the same code as
                    // OnlineValidationUserUsernameAlreadyExistException above. Because that
                    // earlier check throws first, this one is reached only for exceptions that are
                    // not that username type.
                    ThrowHeimdalServicesFault(e.Message, 239);
                }
                if (e is OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse)
                {
                    ThrowHeimdalServicesFault(e.Message, 611);
                }
                if (e is OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse)
                {
                    ThrowHeimdalServicesFault(e.Message, 612);
                }
                if (e is OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState)
                {
                    ThrowHeimdalServicesFault(e.Message, 613);
                }
                if (e is OnlineValidationEnrolmentFCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 185);
                }
                if (e is OnlineValidationEnrolmentKeyGroupNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 186);
                }
                if (e is OnlineValidationEnrolmentKeyUIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 187);
                }
                if (e is OnlineValidationSetupOptionsIDComputerNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 194);
                }
                if (e is CustomExceptions.Online.Validation.SetupOptions.OnlineValidationComputerSetupOptionsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 205);
                }
                if (e is CustomExceptions.Online.Validation.SetupOptions.OnlineValidationUserSetupOptionsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 446);
                }
                if (e is CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 231);
                }
                if (e is CustomExceptions.Online.Validation.PreselectedElectronicProducts.OnlineValidationPreselectedElectronicProducNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 232);
                }
                if (e is CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 235);
                }
                if(e is CustomExceptions.Online.Validation.AutomaticBackupSettings.OnlineValidationAutomaticBackupSettingsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1004);
                }
                if (e is OnlineValidationDCSURLNotFinishWithRightCharacterException)
                {
                    ThrowHeimdalServicesFault(e.Message, 233);
                }
                if (e is OnlineValidationElectronicProductsIDElectronicProductException)
                {
                    ThrowHeimdalServicesFault(e.Message, 234);
                }
                if (e is OnlineValidationElectronicProductsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 355);
                }
                if (e is OnlineValidationElectronicProductsBatteryStatusNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 362);
                }
                if (e is OnlineValidationElectronicProductsShutdownTimeoutNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 363);
                }
                if (e is OnlineValidationElectronicProductsAuditRepeatTimeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 364);
                }
                if (e is OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 365);
                }
                if (e is OnlineValidationElectronicProductsDelayLockTimeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 374);
                }
                if (e is CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsExternalMemoryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 627);
                }
                if (e is CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 375);
                }
                if (e is OnlineValidationElectronicProductsKeyHardTryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 376);
                }
                if (e is OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 377);
                }
                if (e is OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 378);
                }
                // These checks test entity exception types but sit inside the validation group.
                // They fire only when the exception is also an OnlineValidationException;
                // otherwise the ElectronicProducts entity group above is the one that would have
                // to handle it.
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareNotAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 381);
                }
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareTypeAssignedNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 382);
                }
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderNotAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 383);
                }
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 384);
                }
                if (e is OnlineValidationElectronicProductsMotorDriverIsNotCorrectException)
                {
                    ThrowHeimdalServicesFault(e.Message, 386);
                }
                if (e is OnlineValidationElectronicProductsMotorDirectionNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 387);
                }
                if (e is OnlineValidationElectronicProductsMotorHardTryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 388);
                }
                if (e is OnlineValidationElectronicProductsNumberOfPulsesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 389);
                }
                if (e is OnlineValidationElectronicProductsPulseLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 390);
                }
                if (e is OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 391);
                }
                if (e is OnlineValidationElectronicProductsNumberOfTriesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 392);
                }
                if (e is OnlineValidationElectronicProductsDelayBetweenTriesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 393);
                }
                if (e is OnlineValidationElectronicProductsLowForceTailLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 394);
                }
                if (e is OnlineValidationElectronicProductsPulseDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 395);
                }
                if (e is OnlineValidationElectronicProductsMotorDriverNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 396);
                }
                if (e is OnlineValidationElectronicProductsExportOptionsNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2056);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException)
                {
                    ThrowHeimdalServicesFault(e.Message, 243);
                }
                if (e is CustomExceptions.Online.Validation.SystemCYMENEXGenerator.OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException)
                {
                    ThrowHeimdalServicesFault(e.Message, 244);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException)
                {
                    ThrowHeimdalServicesFault(e.Message, 245);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 246);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException)
                {
                    ThrowHeimdalServicesFault(e.Message, 247);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 248);
                }
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, 252);
                }
                if (e is OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1008);
                }
                if (e is OnlineValidationCylindersIDCylinderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 275);
                }
                if (e is OnlineValidationCylindersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 288);
                }
                if (e is OnlineValidationCylindersIsProduced)
                {
                    ThrowHeimdalServicesFault(e.Message, 369);
                }
                if (e is OnlineValidationCylindersSetTypeError)
                {
                    ThrowHeimdalServicesFault(e.Message, 368);
                }
                if (e is OnlineValidationMaxNumCylindersExceeded)
                {
                    ThrowHeimdalServicesFault(e.Message, 361);
                }
                if (e is CustomExceptions.OnlineValidation.Cylinders.OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 563);
                }
                if (e is OnlineValidationKeyGroupsIDKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 277);
                }
                if (e is OnlineValidationKeyGroupsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 297);
                }
                if (e is OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 300);
                }
                if (e is OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, 301);
                }
                if (e is OnlineValidationElectronicKeysIDElectronicKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 278);
                }
                if (e is OnlineValidationElectronicKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 295);
                }
                if (e is OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 357);
                }
                if (e is OnlineValidationElectronicKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 558);
                }
                if (e is OnlineValidationRemotePDsIDRemotePDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2023);
                }
                if (e is OnlineValidationRemotePDsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2029);
                }
                if(e is OnlineValidationRemotePDCannotBeProgrammedBecauseIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2033);
                }
                if (e is OnlineValidationRemotePDRemotePDCanOnlyExistsInCWMSystemsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2035);
                }
                if (e is OnlineValidationRemotePDAPITooOldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2037);
                }
                if(e is OnlineValidationRemotePDIsNotPreparedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2052);
                }
                if (e is OnlineValidationMechanicalPositionsIDMechanicalPositionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 302);
                }
                if (e is OnlineValidationCKeysIDCKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 317);
                }
                if (e is OnlineValidationCKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 318);
                }
                if (e is OnlineValidationDownloadersIDDownloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 261);
                }
                if (e is OnlineValidationDownloadersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 263);
                }
                if (e is OnlineValidationDownloadersBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 366);
                }
                if (e is OnlineValidationDownloadersFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 367);
                }
                if (e is OnlineValidationBootloadersIDBootloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2001);
                }
                if (e is OnlineValidationBootloadersBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2005);
                }
                if(e is OnlineValidationBootloadersFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2006);
                }
                if(e is OnlineValidationBootloadersBootloaderTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2007);
                }
                if(e is OnlineValidationBootloadersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2014);
                }
                if (e is OnlineValidationFirmwaresIDFirmwareException)
                {
                    ThrowHeimdalServicesFault(e.Message, 334);
                }
                if (e is OnlineValidationFirmwaresIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 335);
                }
                if (e is OnlineValidationFirmwaresBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 371);
                }
                if (e is OnlineValidationFirmwaresFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 372);
                }
                if (e is OnlineValidationFirmwaresFirmwareTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 373);
                }
                if (e is OnlineValidationCLIQPreparationElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 407);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingEmptyOrNullException)
                {
                    // A null or empty CLIQ preparation marking reuses code 407, the same as an
                    // element type that is not valid.
                    ThrowHeimdalServicesFault(e.Message, 407);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 628);
                }
                if (e is OnlineValidationCLIQPreparationSettingsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, 426);
                }
                if (e is OnlineValidationCLIQPreparationMarkingLengthTooLongException)
                {
                    ThrowHeimdalServicesFault(e.Message, 456);
                }
                if (e is OnlineValidationCLIQPreparationSettingsBootloaderNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2019);
                }
                if (e is OnlineValidationCLIQPreparationSettingsDownloaderNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2020);
                }
                if (e is OnlineValidationCLIQPreparationSettingsFirmwareNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2021);
                }
                if (e is OnlineValidationAuditEventsAuditEventTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 514);
                }
                if (e is OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 523);
                }
                if (e is OnlineValidationPublishRequestIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 588);
                }
                if (e is OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1009);
                }
                if (e is OnlineValidationBackupsSystemStillOpenedBySomeUsersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1010);
                }
                if (e is OnlineValidationBackupsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1011);
                }
                if (e is OnlineValidationBackupsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1012);
                }
                if (e is OnlineValidationRestoreBackupsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1026);
                }
                if (e is OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsersException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1027);
                }
                if (e is OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1028);
                }
                if (e is OnlineValidationRestoreBackupsSystemRequestExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1081);
                }
                if (e is OnlineValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1086);
                }
            }
            if (e is CustomExceptions.Online.Edit.Base.OnlineEditException)
            {
                if (e is CustomExceptions.Online.Edit.OnlineEditConflictException)
                {
                    ThrowHeimdalServicesFault(e.Message, 162);
                }
                if (e is CustomExceptions.Online.Edit.OnlineEditRecordOutOfDateException)
                {
                     ThrowHeimdalServicesFault(e.Message, 183);
                }
            }
            if (e is OnlineSecureServerCertificatesException)
            {
                if (e is OnlineSecureServerCertificatesClientCertificateNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 287);
                }
            }
            if (e is OnlineProgrammingException)
            {
                if (e is OnlineProgrammingElementIsNotASIC2Exception)
                {
                    ThrowHeimdalServicesFault(e.Message, 518);
                }
                if (e is OnlineProgrammingElementIsRModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 519);
                }
                if (e is OnlineProgrammingNoPreselectedElectronicProductForThisKindOfElementException)
                {
                    ThrowHeimdalServicesFault(e.Message, 522);
                }
                if (e is OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 531);
                }
                if (e is OnlineProgrammingErrorGeneratingNextHWUIDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 532);
                }
                // This check repeats the type tested just above. Code 532 is always thrown first,
                // so code 533 is never produced here.
                if (e is OnlineProgrammingErrorGeneratingNextHWUIDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 533);
                }
                if (e is OnlineProgrammingSaveMarkingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 534);
                }
                if (e is OnlineProgrammingSaveElectronicProductAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 535);
                }
                if (e is OnlineProgrammingSaveProgrammingInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 536);
                }
                if (e is OnlineProgrammingSaveTraceabilityInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 537);
                }
                if (e is OnlineProgrammingMarkingAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 538);
                }
                if (e is OnlineProgrammingErrorGeneratingRKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 545);
                }
                if (e is OnlineProgrammingErrorSettingInstallationRKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 546);
                }
                if (e is OnlineProgrammingErrorGeneratingKeyGroupHwGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 559);
                }
                if (e is OnlineProgrammingElementIsNotInRModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 560);
                }
                if (e is OnlineProgrammingErrorGeneratingCylinderCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, 564);
                }
                if (e is OnlineProgrammingGenerateLOALException)
                {
                    ThrowHeimdalServicesFault(e.Message, 597);
                }
                if (e is OnlineProgrammingGenerateLOAKAndLOUKException)
                {
                    ThrowHeimdalServicesFault(e.Message, 598);
                }
                if (e is OnlineProgrammingSaveDSTInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 604);
                }
                if (e is OnlineProgrammingOnlyDownloaderNoSerialNoCanBeRetrievedInRMode)
                {
                    ThrowHeimdalServicesFault(e.Message, 644);
                }
                if (e is OnlineProgrammingElementPreparedToBeCKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 645);
                }
                if (e is OnlineProgrammingElementPreparedToBeKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 646);
                }
                if (e is OnlineProgrammingErrorGeneratingRemotePDCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2034);
                }
                if (e is OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2054);
                }
                if (e is OnlineProgrammingErrorSettingBLEException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2059);
                }
                if (e is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2060);
                }
            }
            if (e is OnlineBackupStorageManagerException)
            {
                if(e is OnlineBackupStorageManagerBackupFileCannotBeFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1021);
                }
                if(e is OnlineBackupStorageManagerBaseLocationNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1022);
                }
                if (e is OnlineBackupStorageManagerBackupInfoDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1023);
                }
                if (e is OnlineBackupStorageManagerBackupFileAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1024);
                }
                if (e is OnlineBackupStorageManagerBackupFileCannotBeCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1025);
                }
                if (e is OnlineBackupStorageManagerBackupFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1029);
                }
                if (e is OnlineBackupStorageManagerBackupFileCannotBeReadException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1031);
                }
                if (e is OnlineBackupStorageManagerBackupFileHashNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1032);
                }
                if (e is OnlineBackupStorageManagerBackupFileCannotBeDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1033);
                }
                if (e is OnlineBackupStorageManagerCannotLoadConfigurationFile)
                {
                    ThrowHeimdalServicesFault(e.Message, 1052);
                }
                if (e is OnlineBackupStorageManagerCannotCreateAmazonS3Client)
                {
                    ThrowHeimdalServicesFault(e.Message, 1053);
                }
                if (e is OnlineBackupStorageManagerBackupCompleteFileListCannotBeReadException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1082);
                }
            }
            // HTTP failures from remote calls are forwarded with the code and message from the
            // remote JSON error body. Transport failures that carry no HTTP response get code 284.
            if (e is System.Net.WebException)
            {
                System.Net.WebException wex = e as System.Net.WebException;
                if (wex.Response is System.Net.HttpWebResponse)
                {
                    // The body should deserialize into HttpErrorInformation. If it cannot be read
                    // or parsed, or carries no message, the failure is reported with code 284.
                    HttpErrorInformation errInfo = null;
                    try
                    {
                        errInfo = DeserializeJSONErrorInformation(wex.Response as System.Net.HttpWebResponse);
                    }
                    catch (Exception)
                    {
                        errInfo = null;
                    }
                    if (errInfo != null && errInfo.Message != null)
                    {
                        ThrowHeimdalServicesFault(errInfo.Message, errInfo.Code);
                    }
                    ThrowHeimdalServicesFault(e.Message, 284);
                }
                else
                {
                    ThrowHeimdalServicesFault(e.Message, 284);
                }
            }
            if (e is OnlineSecureServerException)
            {
                if (e is OnlineSecureServerAACompanyCodeNotMatchesException)
                {
                    ThrowHeimdalServicesFault(e.Message, 411);
                }
                if (e is OnlineSecureServerSessionsTokenKeyParseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 414);
                }
                if (e is OnlineSecureServerSessionsSessionNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 415);
                }
                if (e is OnlineSecureServerOperationContextNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 310);
                }
                if (e is OnlineSecureServerOperationContextOperationNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 316);
                }
                if (e is OnlineSecureServerOperationContextInvalidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 322);
                }
                if (e is OnlineSecureServerOperationContextStatusNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 323);
                }

                if (e is OnlineSecureServerNotAllCommandsExecutedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 312);
                }
                if (e is OnlineSecureServerNotAllCommandResultsAreOKException)
                {
                    ThrowHeimdalServicesFault(e.Message, 313);
                }
                if (e is OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 315);
                }

                if (e is OnlineSecureServerBinariesBinaryNotSavedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 379);
                }
                if (e is OnlineSecureServerBinariesBinaryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 380);
                }
                if (e is OnlineSecureServerBinariesBinaryNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 494);
                }
                if (e is OnlineSecureServerBinariesBinaryNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 497);
                }
                if (e is OnlineSecureServerEncryptionKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 402);
                }
                if (e is OnlineSecureServerEncryptionKeyNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 403);
                }

                if (e is OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 408);
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 409);
                }
                if (e is OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception)
                {
                    ThrowHeimdalServicesFault(e.Message, 410);
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException)
                {
                    ThrowHeimdalServicesFault(e.Message, 412);
                }
                if(e is OnlineSecureServerCLIQPreparationDownloaderNotDefinedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 431);
                }
                if(e is OnlineSecureServerCLIQPreparationFirmwareNotDefinedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 432);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 618);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 619);
                }
                if(e is OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException)
                {
                    ThrowHeimdalServicesFault(e.Message, 636);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2050);
                }

                if (e is OnlineSecureServerSystemsCYMENEXAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 451);
                }
                if (e is OnlineSecureServerSystemsIDCardNotExistingException)
                {
                    ThrowHeimdalServicesFault(e.Message, 485);
                }
                if(e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardVersionMismatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2077);
                }
                if (e is OnlineSecureServerSystemsCYMENEXDoesNotExistException)
                {
                    ThrowHeimdalServicesFault(e.Message, 511);
                }
                if (e is OnlineSecureServerSystemsPINCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 608);
                }
                if (e is OnlineSecureServerSystemsMaxPINCodeTriesReachedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 606);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 589);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 590);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 591);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1015);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1016);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1019);
                }
            }
            if (e is DCSBaseException)
            {
                if (e is DCSCertificateNotFoundExceptionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 547);
                }
                if (e is DCSGetDeploymentEnvironmentListException)
                {
                    ThrowHeimdalServicesFault(e.Message, 561);
                }
                if (e is DCSRequestResultBaseException)
                {
                    if (e is DCSResultForbiddenException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 550);
                    }
                    if (e is DCSResultBadRequestException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 551);
                    }
                    if (e is DCSResultURINotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 552);
                    }
                    if (e is DCSResultMethodNotAllowedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 553);
                    }
                    if (e is DCSResultUnsupportedMediaTypeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 554);
                    }
                    if (e is DCSResultInternalServerErrorException)
                    {
                        ThrowHeimdalServicesFault(e.Message, 555);
                    }
                }
            }
            if (e is CLIQAPIException)
            {
                if (e is CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 324);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQAACodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 325);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQFCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 326);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQProgrammingModeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 327);
                }
                if (e is CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerSystemNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 328);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyGroupNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 329);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyUIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 330);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyIsDisableException)
                {
                    ThrowHeimdalServicesFault(e.Message, 331);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.TokenKeysTokenKeyCannotPerformThisOperationException)
                {
                    ThrowHeimdalServicesFault(e.Message, 332);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupDoesNotExistException)
                {
                    ThrowHeimdalServicesFault(e.Message, 333);
                }
                if (e is CLIQAPI.Exceptions.General.CLIQAPIGeneralActiveDatabaseNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 345);
                }
                if (e is CLIQAPISystemKeysManagerKSWIDNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 346);
                }
                if (e is CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 347);
                }
                if (e is CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 348);
                }
                if (e is CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationRequestAuthenticationDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 349);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberRequestedLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 350);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorReadFromDatabaseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 351);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorInitializeGeneratorException)
                {
                    ThrowHeimdalServicesFault(e.Message, 352);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorSetStateException)
                {
                    ThrowHeimdalServicesFault(e.Message, 353);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorGetStateException)
                {
                    ThrowHeimdalServicesFault(e.Message, 354);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCreateSystemKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 397);
                }
                if (e is CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCreateCryptoKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 398);
                }
                if (e is CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCryptoKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 399);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerRandomModifierNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 400);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerMACNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 401);
                }
                if (e is CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationVerificationAuthenticationDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 413);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 457);
                }
                if (e is CLIQAPI.Exceptions.General.CLIQAPIGeneralFunctionOnlyForAESDatabaseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 458);
                }
                if (e is CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerCreateSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, 459);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 464);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteRKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 465);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerSystemKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 470);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerCreateRandomModifierException)
                {
                    ThrowHeimdalServicesFault(e.Message, 471);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerCreateGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 472);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotLinkSystemWithIDCardException)
                {
                    ThrowHeimdalServicesFault(e.Message, 475);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException)
                {
                    ThrowHeimdalServicesFault(e.Message, 476);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 477);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCYMENEXAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, 478);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardStatusNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 479);
                }
                if (e is CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 480);
                }
                if (e is CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 481);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardInformationNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 482);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIGenerateNewINCodesBatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, 486);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadWaferDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 520);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    ThrowHeimdalServicesFault(e.Message, 630);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCheckExistsSystemKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, 528);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 529);
                }
                if (e is CustomExceptions.CLIQ.CylinderMotor.CLIQCylinderMotorNotValidException)
                {
                    // A cylinder motor exception from CustomExceptions is checked inside the
                    // CLIQAPI group, so it matches only when it also derives from
                    // CLIQAPIException. It shares code 327 with a CLIQ programming mode that is
                    // not valid.
                    ThrowHeimdalServicesFault(e.Message, 327);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportHeaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 592);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 593);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 594);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportLessThan2MasterCKeysToExportToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 595);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 599);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 600);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 601);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 602);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 603);
                }
                if (e is CLIQAPI.Exceptions.SerialNoEncryptionKeys.CLIQAPSerialNoEncryptionKeysNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 605);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException)
                {
                    ThrowHeimdalServicesFault(e.Message, 626);
                }
                if (e is CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException)
                {
                    ThrowHeimdalServicesFault(e.Message, 642);
                }
                if (e is CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 643);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1020);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1034);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1035);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1036);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1037);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1038);
                }
                if (e is CLIQAPI.Exceptions.PaperKeys.CLIQAPIPaperKeysNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1062);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportFromBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1067);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportHeaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1068);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIFileHeaderSaysItIsNotBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1069);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemInformationCannotBeImportedFromBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1070);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportGroupsCannotBeImportedFromBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1071);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemKeysCannotBeImportedFromBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1072);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1073);
                }
                if (e is CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCheckExistsRemotePDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2039);
                }
                if (e is CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCreateRemotePDException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2040);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2047);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2048);
                }
                if(e is CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys.CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2049);
                }
            }
            if (e is CLIQAPI.RemotePD.Base.CLIQAPIRemotePDException)
            {
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2032);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDVersionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2036);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDWipeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2038);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadFirmwareException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2041);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadBootloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2042);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDProgramRemotePDWithConfigFileException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2043);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDMACAddressException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2044);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDSerialNumberException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2045);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDBootloaderVersionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2046);
                }
            }
            if (e is OthersBaseException)
            {
                if (e is COMPortNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 200);
                }
                if (e is COMPortSpeedNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 201);
                }
                if (e is CustomExceptions.General.Others.TimeZoneNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 202);
                }
                if (e is PhonePrefixNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 229);
                }
                if (e is ClientProgramVersionIsNotTheRequiredVersionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 292);
                }
                if(e is ClientPreparationProgramVersionIsNotTheRequiredVersionException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2053);
                }
                if (e is ServerIsInMaintenanceModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, 614);
                }
                if (e is OnlineSetURLParameterException)
                {
                    ThrowHeimdalServicesFault(e.Message, 307);
                }
                if (e is ExportSIQFileException)
                {
                    ThrowHeimdalServicesFault(e.Message, 2072);
                }
            }
            if(e is OnlineExternalSecurityProviderException)
            {
                if(e is OnlineExternalSecurityProviderDecryptException)
                {
                    ThrowHeimdalServicesFault(e.Message, 585);
                }
                if(e is OnlineExternalSecurityProviderEncryptException)
                {
                    ThrowHeimdalServicesFault(e.Message, 586);
                }
                if(e is OnlineExternalSecurityProviderUnknownException)
                {
                    ThrowHeimdalServicesFault(e.Message, 587);
                }
            }
            if(e is WipeBaseException)
            {
                if(e is WipeElementErrorException)
                {
                    ThrowHeimdalServicesFault(e.Message, 637);
                }
                if(e is WipeElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, 638);
                }
                if(e is WipeElementProgrammingModeNotSupportedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 639);
                }
                if(e is WipeElementCYMENEXNotFoundInDatabaseException)
                {
                    ThrowHeimdalServicesFault(e.Message, 640);
                }
                if(e is WipeAAKeysFromMasterGroupCannotBeWipedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 641);
                }
            }
            if(e is CustomExceptions.OneTimePasswords.Base.OneTimePasswordsBaseException)
            {
                if(e is CustomExceptions.OneTimePasswords.OneTimePasswordCannotBeGeneratedException)
                {
                    ThrowHeimdalServicesFault(e.Message, 1049);
                }
            }
            if (e is GeneralKeyChangedException)
            {
                ThrowHeimdalServicesFault(e.Message, 2067);
            }
            // This is the fallback for every exception not matched above, including .NET framework
            // exceptions and matched base types that have no specific subtype.
            ThrowHeimdalServicesFault(e.Message, 1);
         }

        /// <summary>
        /// Reads the whole HTTP error response body and parses it as JSON into
        /// HttpErrorInformation. Disposing the StreamReader also closes the response stream, so the
        /// response cannot be read a second time.
        /// </summary>
        private static HttpErrorInformation DeserializeJSONErrorInformation(System.Net.HttpWebResponse response)
        {
            using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string err = reader.ReadToEnd();
                return serializer.Deserialize<HttpErrorInformation>(err);
            }
        }
    }
}
