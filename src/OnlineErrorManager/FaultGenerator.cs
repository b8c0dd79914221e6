/*
 * Turns server-side exceptions into WCF faults of type FaultException<HeimdalServicesFault>, each
 * carrying the exception message and a numeric code from OnlineErrorCodes. The Exception overload
 * runs one fixed sequence of "is" tests, grouped under base-type tests. On the first match it
 * passes the message and code to the string overload, which builds the fault and throws it. A
 * WebException with an HTTP response is read through DeserializeJSONErrorInformation, so that the
 * remote code and message pass through unchanged. No state is kept between calls, and every path
 * ends in a throw, so source order alone decides the code.
 */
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
            // The reason, code and optional parameter go into HeimdalServicesFault unchanged. In
            // this file only the byte-array length validation passes a parameter, its MaxLength.
            // Every other call leaves it null, and that includes the call that forwards a code
            // taken from a remote JSON error body.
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
                // This test sits inside the EntityException test, so these two CLIQ codes apply
                // only to an exception that is both an EntityException and an
                // EntitiesCLIQException. The group has no closing throw, so an unmatched CLIQ
                // entity exception goes on to the AAKey test that follows.
                if(e is EntitiesCLIQException)
                {
                    // Only these two CLIQ entity subtypes get their own codes. Any other
                    // EntitiesCLIQException keeps falling through the checks that follow.
                    if (e is CustomExceptions.Entities.CLIQ.CLIQProgrammingModeTypeNotValidException)
                    {
                        // The exception's own message becomes the fault reason. This call throws,
                        // so the firmware-status test below never runs for an exception caught
                        // here.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.GeneralCLIQ_ProgrammingModeNotValid);
                    }
                    // This is the second and last CLIQ entity subtype with its own code. Any other
                    // EntitiesCLIQException leaves this block having produced no fault.
                    if (e is CustomExceptions.Entities.CLIQ.CLIQProgrammingFirmwareDownloadedStatusNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.GeneralCLIQ_ProgrammingFirmwareDownloadedStatusNotValid);
                    }
                }
                // AAKey and RKey entity failures share this one base test. Each subtype test
                // inside it throws, so at most one AAKey or RKey code comes out of a single call.
                if(e is CustomExceptions.Entities.AAKeys.Base.AAKeyException)
                {
                    // This is the first AAKey test: a failure to reset both the PIN and PUK retry
                    // counts. Separate PIN-only and PUK-only update failures follow, each with its
                    // own constant.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotResetPINPUKTriesException)
                    {
                        // AAKey codes are not sequential. Code 80 is not produced in this group,
                        // and RKey failures share the AAKey base type but use codes in the 268 and
                        // 460s ranges.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotResetPINPUKTries);
                    }
                    // A failure to update only the PIN tries count gets AAKeys_NotPINTriesUpdated.
                    // The PUK-only failure is tested next and has a separate constant, so clients
                    // can tell the two apart.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPINTriesUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotPINTriesUpdated);
                    }
                    // This is the PUK-only counterpart of the test above. Together the three
                    // retry-count tests give reset, PIN update and PUK update three distinct
                    // codes.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPUKTriesUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotPUKTriesUpdated);
                    }
                    // A missing AAKey gets AAKeys_NotFound. A missing RKey is tested separately
                    // further down and gets an RKeys_ constant, even though both sit under the
                    // AAKeyException test.
                    if (e is CustomExceptions.Entities.AAKeys.AAKeyNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotFound);
                    }
                    // This is the general AAKey delete failure. A delete refused because the AAKey
                    // is not a normal one has its own type and code, tested a few checks later.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotDeleted);
                    }
                    // A failure to disable an AAKey has its own constant, kept apart from the
                    // general update failure tested next.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotDisabledException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotDisabled);
                    }
                    // This is the general AAKey update failure. It follows the more specific PIN,
                    // PUK and disable update failures above, each of which already threw if it
                    // matched.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotUpdated);
                    }
                    // An AAKey creation failure gets AAKeys_NotCreated. RKey creation failures are
                    // tested just below and map to an RKeys_ constant.
                    if (e is CustomExceptions.Entities.AAKeys.AAKeyNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotCreated);
                    }
                    // Despite the Installation prefix, this type is tested only inside the AAKey
                    // group. So it gets AAKeys_InstallationNotAssigned only when it also passes
                    // the AAKeyException test.
                    if(e is CustomExceptions.Entities.AAKeys.InstallationNotAssignedToAAKeyException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_InstallationNotAssigned);
                    }
                    // RKey creation failures are reached only through the AAKeyException test
                    // above, and they map to RKeys_NotCreated rather than to an AAKeys_ constant.
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RKeys_NotCreated);
                    }
                    // A delete refused because the key is not a normal AAKey gets its own code,
                    // separate from the general delete failure tested earlier.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyOnlyNormalAAKeysCanBeDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_OnlyNormalAAKeysCanBeDeleted);
                    }
                    // This is the RKey delete failure inside the AAKey group. It is tested after
                    // the normal-AAKey delete rule, which is specific to AAKeys.
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RKeys_NotDeleted);
                    }
                    // A missing RKey gets RKeys_NotFound, separate from the AAKey not-found code
                    // tested earlier in this group.
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RKeys_NotFound);
                    }
                    // The exception speaks of registering in DCS, while the constant speaks of
                    // uploading to DCS. This line is where the two are paired, so keep them
                    // together if either is renamed.
                    if(e is CustomExceptions.Entities.AAKeys.AAKeyNotPossibleToRegisterInDCSException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AAKeys_NotPossibleToUploadToDCS);
                    }
                    // This is the RKey counterpart of the DCS registration failure above. It is
                    // the last AAKey-group test; an unmatched AAKeyException moves on to the
                    // branding-code test.
                    if (e is CustomExceptions.Entities.AAKeys.RKeyNotPossibleToRegisterInDCSException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RKeys_NotPossibleToUploadToDCS);
                    }
                }
                // Branding code failures are tested only inside the EntityException block. A
                // BrandingCodeException that is not also an EntityException skips every test here.
                if (e is CustomExceptions.Entities.BrandingCodes.Base.BrandingCodeException)
                {
                    // A missing branding code gets BrandingCode_BrandingCodeNotFound. As
                    // everywhere in this method, the fault reason is the exception message, not
                    // the constant's name.
                    if(e is CustomExceptions.Entities.BrandingCodes.BrandingCodeNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BrandingCode_BrandingCodeNotFound);
                    }
                    // A duplicate and a failed insert share one type and therefore one code.
                    // Clients cannot tell from the code which of the two happened.
                    if (e is CustomExceptions.Entities.BrandingCodes.BrandingCodeAlreadyExistsOrCannotBeCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BrandingCode_BrandingCodeAlreadyExistsOrCannotBeCreated);
                    }
                    // This is the last branding-code test. An unmatched BrandingCodeException
                    // leaves this group with no code and continues down the chain.
                    if (e is CustomExceptions.Entities.BrandingCodes.BrandingCodeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BrandingCode_BrandingCodeNotValid);
                    }
                }
                // This is the customer entity group. Each subtype test throws, so a single call
                // produces at most one customer code.
                if (e is CustomExceptions.Entities.Customers.Base.CustomerBaseException)
                {
                    // A missing customer gets Customers_CustomerNotFound. The validation group
                    // later has separate customer ID and ID-field checks with
                    // Validation_Customers_ codes.
                    if(e is CustomExceptions.Entities.Customers.CustomerNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Customers_CustomerNotFound);
                    }
                    // Customer create and update failures have separate types and constants. For
                    // users, by contrast, one type covers both create and update.
                    if(e is CustomExceptions.Entities.Customers.CustomerNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Customers_CustomerNotcreated);
                    }
                    // A customer update failure has its own code, distinct from the create failure
                    // just above.
                    if(e is CustomExceptions.Entities.Customers.CustomerNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Customers_CustomerNotUpdated);
                    }
                    // This is the entity-level customer email check. The validation group has its
                    // own OnlineValidationCustomersErrorEmailException, which maps to a
                    // Validation_Customers_ constant much later in the chain.
                    if (e is CustomExceptions.Entities.Customers.CustomerEmailNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Customers_CustomerEmailNotValid);
                    }
                    if(e is CustomExceptions.Entities.Customers.SearchCustomerFilterContainsNotValidCharactersException)
                    {
                        // Both customer search-filter failures map into the 2070s range, next to
                        // the search-marking filter codes (2069, 2070) further down. Keep the two
                        // ranges distinct when adding codes.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SearchCustomer_FilterContainsNotValidCharacters);
                    }
                    // This is the second of the two search-filter checks for customers. Both use
                    // the SearchCustomer_ prefix rather than Customers_, although they sit in the
                    // customer group.
                    if (e is CustomExceptions.Entities.Customers.SearchCustomerFilterLengthNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SearchCustomer_FilterLengthNotValid);
                    }
                }
                // The base type comes from a Downloader namespace, and the subtypes come from a
                // Downloaders namespace. An "is" test looks only at the runtime type, so the
                // namespaces do not affect matching.
                if (e is CustomExceptions.Entities.Downloader.Base.DownloaderException)
                {
                    // A missing downloader record gets Downloaders_NotFound. A missing binary
                    // payload is a different type, tested next, so record and payload failures get
                    // different codes.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotFound);
                    }
                    // This reports that the binary data of a downloader cannot be found. It is
                    // kept apart from the record lookup above.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_BinaryDataNotFound);
                    }
                    // This is the general downloader update failure. Update failures caused by an
                    // assignment have their own types and codes, tested further down in this
                    // group.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotUpdated);
                    }
                    // A downloader creation failure maps to the Downloaders_NotCreataed constant,
                    // as spelled in OnlineErrorCodes.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotCreataed);
                    }
                    // This is the general downloader delete failure. The assignment-related delete
                    // refusals are tested separately below.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotDeleted);
                    }
                    // A failure while counting downloaders by type gets its own code, distinct
                    // from the lookup and create, update and delete failures.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersCountDownloadersByTypeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_CountDownloadersByType);
                    }
                    // Binary data creation for a downloader failed. The record-level creation
                    // failure above has a different code.
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_BinaryDataNotCreated);
                    }
                    // Binary data deletion failed. This is separate from a binary that cannot be
                    // restored into the secure server, which is the last test in this group.
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_BinaryDataNotDeleted);
                    }
                    // Binary data update failed, reported apart from the record-level update
                    // failure.
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_BinaryDataNotUpdated);
                    }
                    // No last minor version was found for a downloader. The firmware group has a
                    // matching last-minor-version type with its own constant.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersLastMinorVersionNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_LastMinorVersionNotFound);
                    }
                    // The "assigned" variants for downloaders, bootloaders and firmwares follow a
                    // pattern of plain, pre-selected and CLIQ-preparation. Their codes are not
                    // contiguous across entity types, so look up each code instead of deriving it.
                    if (e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedException)
                    {
                        // An update was refused because the downloader is assigned. The
                        // pre-selected and CLIQ-preparation assignment cases follow, each with its
                        // own constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotUpdated_IsAssigned);
                    }
                    // An update was refused because the downloader is assigned as a pre-selected
                    // one. It is reported apart from the plain assignment case.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotUpdated_IsAssignedForPreSelected);
                    }
                    // An update was refused because the downloader is assigned for CLIQ
                    // preparation. This is the third of the three update variants.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotUpdated_IsAssignedForCLIQPreparation);
                    }
                    // A delete was refused because the downloader is assigned. It mirrors the
                    // update variants above with NotDeleted constants.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotDeleted_IsAssigned);
                    }
                    // A delete was refused because of a pre-selected assignment.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotDeleted_IsAssignedForPreSelected);
                    }
                    // A delete was refused because of a CLIQ-preparation assignment. This is the
                    // last of the assignment variants for downloaders.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotDeleted_IsAssignedForCLIQPreparation);
                    }
                    // A binary that cannot be restored into the secure server is reported with a
                    // constant from the NotDeleted family, so clients see it as one of the delete
                    // failures.
                    if(e is CustomExceptions.Entities.Downloaders.DownloadersBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Downloaders_NotDeleted_DownloaderbinaryDataNotRestored);
                    }
                }
                // This is the bootloader group. Unlike the downloader group, the delete variants
                // come before the update variants. Each type has its own code, so the order
                // changes a result only when one tested type derives from another.
                if (e is CustomExceptions.Entities.Bootloaders.Base.BootloaderException)
                {
                    // A missing bootloader record gets Bootloaders_NotFound. This group has no
                    // separate binary-not-found test.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotFound);
                    }
                    // A bootloader creation failure gets its own constant, separate from a binary
                    // data creation failure tested later.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotCreated);
                    }
                    // This is the general bootloader delete failure. The three assignment-related
                    // delete refusals follow.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotDeleted);
                    }
                    // A delete was refused because the bootloader is assigned.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotDeleted_IsAssigned);
                    }
                    // A delete was refused because of a pre-selected assignment.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotDeleted_IsAssignedForPreSelected);
                    }
                    // A delete was refused because of a CLIQ-preparation assignment.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotDeleted_IsAssignedForCLIQPreparation);
                    }
                    // Bootloader binary data could not be created. Unlike downloaders and
                    // firmwares, this group tests no delete or update failure for binary data.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersBinaryDataNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_BinaryDataNotCreated);
                    }
                    // A binary that cannot be restored into the secure server again maps to a
                    // NotDeleted constant, following the downloader and firmware groups.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotDeleted_BootloaderbinaryDataNotRestored);
                    }
                    // An update was refused because the bootloader is assigned. Bootloaders have
                    // no general update-failure test here, only these assignment cases.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotUpdated_IsAssigned);
                    }
                    // An update was refused because of a pre-selected assignment.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForPreSelectedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotUpdated_IsAssignedForPreSelected);
                    }
                    // An update was refused because of a CLIQ-preparation assignment. This is the
                    // last bootloader test; any other BootloaderException falls through.
                    if(e is CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Bootloaders_NotUpdated_IsAssignedForCLIQPreparation);
                    }
                }
                // The installation entity group has only two codes. Create and update share one
                // exception type and one constant.
                if (e is CustomExceptions.Entities.Installation.Base.InstallationException)
                {
                    if (e is CustomExceptions.Entities.Installation.InstallationNotFoundException)
                    {
                        // A missing installation gets Installations_InstallationNotFound. The
                        // validation group later checks installation IDs and fields with
                        // Validation_Installations_ codes.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Installations_InstallationNotFound);
                    }
                    if (e is CustomExceptions.Entities.Installation.InstallationNotCreatedOrUpdatedException)
                    {
                        // A failed create and a failed update of an installation both arrive here
                        // as one type, so the code does not say which operation failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Installations_InstallationNotCreatedOrUpdated);
                    }
                }
                // Audit event entity failures: reading a range, and an event type that is not
                // valid.
                if (e is CustomExceptions.Entities.AuditEvents.Base.AuditEventsBaseException)
                {
                    if (e is CustomExceptions.Entities.AuditEvents.GetAuditEventsRangeException)
                    {
                        // Reading a range of audit events failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AuditEvents_GetAuditEventsRangeError);
                    }
                    if (e is CustomExceptions.Entities.AuditEvents.AuditEventTypeNotValidException)
                    {
                        // This is the entity-level audit event type check. The validation group
                        // has its own audit event type exception, which maps to
                        // Validation_AuditEvents_EventTypeNotValid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AuditEvents_EventTypeNotValid);
                    }
                }
                // The key-access entity group covers range reads and writes, lockchart settings,
                // toggles, and one dynamic-key extension rule.
                if (e is CustomExceptions.Entities.KeyAccesses.Base.KeyAccessesBaseException)
                {
                    // Reading a range of key accesses failed. Creating a range has its own type
                    // and code, tested a few lines down.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessGetAccessRangeException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_GetAccessesRangeError);
                    }
                    // The lockchart access side is not valid.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesLockchartAccessSideNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_LockchartSideNotValid);
                    }
                    // The paint mode of a dynamic key in the lockchart is not valid. The type and
                    // the constant both name the lockchart.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessLockchartDynamicKeyPaintModeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_LockchartPaintModeNotValid);
                    }
                    // Key access creation failed. The range creation failure has its own type and
                    // code and is tested separately.
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_KeyAccessesNotCreated);
                    }
                    // No key access was found.
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotFoundException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_KeyAccessesNotFound);
                    }
                    // Creating a range of key accesses failed. It pairs with the range read
                    // failure at the top of this group.
                    if (e is CustomExceptions.Entities.KeyAccesses.KeyAccessesRangeNotCreatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_KeyAccessesRangeNotCreated);
                    }
                    // A toggle blocked because the electronic key is locked is reported to clients
                    // as an already-programmed electronic key. The cylinder counterpart follows.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessToggleElectronicKeyLockedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_ToggleElectronicKeyHasBeenAlreadyProgrammed);
                    }
                    // A toggle blocked because the cylinder is locked maps to the
                    // already-programmed cylinder constant.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessToggleCylinderLockedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_ToggleCylinderHasBeenAlreadyProgrammed);
                    }
                    // This is the general key-access update failure. It is tested after the
                    // toggle-specific refusals above.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesNotUpdatedException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_KeyAccessesNotUpdated);
                    }
                    // A toggle to full authorization is not allowed. The constant adds an
                    // ElectronicKey qualifier that the type name does not have.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessTogleFullAuthorizationNotAllowed)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyAccesses_ToggleElectronicKeyFullAuthorizationNotAllowed);
                    }
                    // This is the last key-access test, and the only one here whose constant has
                    // no KeyAccesses_ prefix.
                    if(e is CustomExceptions.Entities.KeyAccesses.KeyAccessesFullAccessesNotAllowedDynamicKeysInExtensionException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.FullAccessesNotAllowedDynamicKeysInExtension);
                    }
                }
                // Reseller exceptions are tested directly, without a base-type guard. They are
                // reached only when the exception is also an EntityException.
                if (e is CustomExceptions.Entities.Resellers.ResellerNotFoundException)
                {
                    // A missing reseller gets Resellers_ResellerNotFound. The validation group
                    // later has separate reseller ID and ID-field checks.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Resellers_ResellerNotFound);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerNotUpdatedException)
                {
                    // A reseller update failure has its own constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Resellers_NotUpdated);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerNotCreatedException)
                {
                    // A reseller creation failure maps to the Resellers_NotCreataed constant, as
                    // spelled in OnlineErrorCodes.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Resellers_NotCreataed);
                }
                if (e is CustomExceptions.Entities.Resellers.ResellerEmailNotValidException)
                {
                    // This is the entity-level reseller email check. The validation group has
                    // reseller ID checks but no reseller email test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Resellers_ResellerEmailNotValid);
                }
                // This is the system entity group. Each failure to update one part of the system
                // information maps to its own ...NotSet constant.
                if (e is CustomExceptions.Entities.System.Base.SystemBaseException)
                {
                    if (e is CustomExceptions.Entities.System.SystemCreatioInformationNotupdatedException)
                    {
                        // A failure to update creation information is reported as
                        // Systems_SystemCreationInfoNotSet. The importing, in-use, lockings and
                        // updating information tests below follow the same NotSet naming.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemCreationInfoNotSet);
                    }
                    if (e is CustomExceptions.Entities.System.SystemCustomerNotAssignedException)
                    {
                        // No customer is assigned to the system.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_CustomerNotAssignedToSystem);
                    }
                    if (e is CustomExceptions.Entities.System.SystemCylinderTypeNotValidException)
                    {
                        // The cylinder type of the system is not valid. The system type itself is
                        // checked further down with a separate constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemCylinderTypeNotValidException);
                    }
                    if (e is CustomExceptions.Entities.System.SystemImportingInformationNotupdatedException)
                    {
                        // A failure to update importing information gets its own NotSet code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemImportingInfoNotSet);
                    }
                    if (e is CustomExceptions.Entities.System.SystemInUseInformationNotupdatedException)
                    {
                        // A failure to update the in-use information gets
                        // Systems_SystemInUseNotSet. The validation group's system-in-use check is
                        // a different type with a Validation_Systems_ code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemInUseNotSet);
                    }
                    if (e is CustomExceptions.Entities.System.SystemLockingsNotupdatedException)
                    {
                        // A failure to update the lockings gets a NotSet constant, named in
                        // OnlineErrorCodes as Systems_SystemLopckingsNotSet.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemLopckingsNotSet);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotCreatedException)
                    {
                        // System creation failed at the entity level. CLIQAPI's system creation
                        // failure is a different type with a SecureServer_CLIQAPI_ code, tested
                        // much later.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotCreated);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotDeletedException)
                    {
                        // System deletion failed. The validation group has several types that
                        // explain why a delete is refused, each with its own code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotDeleted);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotFoundException)
                    {
                        // A missing system at the entity level gets Systems_SystemNotFound. A
                        // missing system in the CLIQAPI systems manager maps to
                        // SecureServer_CLIQAPI_SystemNotFound.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotFound);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotReleasedException)
                    {
                        // The system could not be released.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotReleased);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotUpdatedException)
                    {
                        // This is the general system update failure. The more specific
                        // information-update failures are reported by the NotSet tests in this
                        // group.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotUpdated);
                    }
                    if (e is CustomExceptions.Entities.System.SystemTypeNotValidException)
                    {
                        // The system type is not valid, as distinct from the cylinder type tested
                        // earlier.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemTypeNotValidException);
                    }
                    if (e is CustomExceptions.Entities.System.SystemUpdatingInformationNotupdatedException)
                    {
                        // A failure to update the updating information gets its own NotSet code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemUpdatingInfoNotSet);
                    }
                    if (e is CustomExceptions.Entities.System.SystemAllInformationNotUpdatedException)
                    {
                        // A failure to update all system information at once has its own code,
                        // separate from the per-part information codes above.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_AllInformationNotUpdated);
                    }
                    if (e is CustomExceptions.Entities.System.SystemNotOpenedException)
                    {
                        // The system could not be opened. This is the last system test; any other
                        // SystemBaseException falls through.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Systems_SystemNotOpened);
                    }
                }
                // CYMENEX generator entity failures cover lookup, create, update, initialization
                // state, reset, the next value to generate, and reaching the limit.
                if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.Base.SystemCYMENEXGeneratorBaseException)
                {
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotFoundException)
                    {
                        // No CYMENEX generator was found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_NotFound);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotCreatedException)
                    {
                        // Generator creation failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_NotCreated);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotUpdatedException)
                    {
                        // Generator update failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_NotUpdated);
                    }
                    if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotInitializedException)
                    {
                        // The generator is used before being initialized. It pairs with the
                        // already-initialized test just below.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_NotInitialized);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorAlreadyInitializedException)
                    {
                        // The generator is initialized a second time. This is the inverse of the
                        // not-initialized case above.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_AlreadyInitialized);
                    }
                    if (e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotResetedException)
                    {
                        // Generator reset failed, reported under the
                        // SystemCYMENEXGenerator_ResetingError constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_ResetingError);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException)
                    {
                        // The next system the generator would produce already exists.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_NextCYMENEXToGenerateAlreadyExist);
                    }
                    if(e is CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorReachedLimitException)
                    {
                        // The generator reached its limit. The validation group separately rejects
                        // counters above the maximum possible value before they reach this point.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCYMENEXGenerator_LimitReached);
                    }
                }
                // This is the user entity group. The plain user subtypes come first, followed by
                // two nested subgroups for user rights and contact information.
                if (e is CustomExceptions.Entities.Users.Base.UserException)
                {
                    if (e is CustomExceptions.Entities.Users.UserNotFoundException)
                    {
                        // A missing user gets Users_UserNotFound.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserNotFound);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotCreatedOrUpdatedException)
                    {
                        // Create and update share a single user type here, so clients get one code
                        // for both.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserNotCreatedOrUpdated);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotDeletedException)
                    {
                        // User deletion failed. The validation group has a separate refusal for
                        // deleting a user who has a key assigned.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserNotDeleted);
                    }
                    if (e is CustomExceptions.Entities.Users.UserPasswordNotSetException)
                    {
                        // A user password could not be set.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_PasswordNotSet);
                    }
                    if (e is CustomExceptions.Entities.Users.IssueKeyToUserException)
                    {
                        // Issuing a key to a user failed. Retrieving a key is the reverse
                        // operation and is tested next.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_IssueKeyToUserError);
                    }
                    if (e is CustomExceptions.Entities.Users.RetrieveKeyFromUserException)
                    {
                        // Retrieving a key from a user failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_RetrieveKeyFromUserError);
                    }
                    if (e is CustomExceptions.Entities.Users.UserIsNotActiveException)
                    {
                        // The user is not active. A deleted user is a separate type with its own
                        // code, tested next.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserNotActive);
                    }
                    if (e is CustomExceptions.Entities.Users.UserIsDeletedException)
                    {
                        // The user is deleted.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserDeleted);
                    }
                    if (e is CustomExceptions.Entities.Users.UserTypeNotValidException)
                    {
                        // The user type is not valid. The validation group separately rejects a
                        // user type that is not allowed, with a Validation_Users_ code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserTypeNotValid);
                    }
                    if (e is CustomExceptions.Entities.Users.UserNotAllowedInThisInstallationException)
                    {
                        // The user is not allowed in this installation. An inactive installation
                        // of the user is a separate type and is tested next.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserNotAllowedOnThisInstallation);
                    }
                    if (e is CustomExceptions.Entities.Users.UserInstallationIsNotActiveException)
                    {
                        // The user's installation is not active.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserInstallationNotActive);
                    }
                    if (e is CustomExceptions.Entities.Users.UserMainEmailNotFoundException)
                    {
                        // The main email of the user cannot be found. The contact-information
                        // subgroup below reports a missing main email under a different constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserMainEmailNotFound);
                    }
                    // The rights subgroup is nested, so it runs only for an exception that is both
                    // a UserException and a UserRightsException.
                    if (e is CustomExceptions.Entities.Users.UserRights.Base.UserRightsException)
                    {
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotCreatedException)
                        {
                            // User rights creation failed.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserRights_NotCreated);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotUpdatedException)
                        {
                            // User rights update failed.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserRights_NotUpdated);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotFoundException)
                        {
                            // No user rights were found.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserRights_NotFound);
                        }
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsNotValidException)
                        {
                            // The user rights are not valid. The item-mode type below reuses this
                            // same constant.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserRights_NotValid);
                        }
                        // UserRightsItemModeNotFoundException deliberately shares code 167 with
                        // UserRightsNotValidException. Clients cannot tell the two apart by code.
                        if (e is CustomExceptions.Entities.Users.UserRights.UserRightsItemModeNotFoundException)
                        {
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_UserRights_NotValid);
                        }
                    }
                    // The contact-information subgroup is nested like the rights subgroup, so its
                    // types match only when they are also UserException instances.
                    if (e is CustomExceptions.Entities.Users.ContactInformation.Base.UserContactInformationException)
                    {
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotAdded)
                        {
                            // A contact information item could not be added.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_ContactInformationItem_NotAdded);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotDeleted)
                        {
                            // A contact information item could not be deleted.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_ContactInformationItem_NotDeleted);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotUpdated)
                        {
                            // A contact information item could not be updated.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_ContactInformationItem_NotUpdated);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemErrorEmail)
                        {
                            // The email of a contact information item is invalid at the entity
                            // level. Validation of an item email has its own type and constant in
                            // the validation group.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_ContactInformationItem_MailInvalid);
                        }
                        if (e is CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotHaveMainEmail)
                        {
                            // The contact information has no main email. This differs from
                            // UserMainEmailNotFoundException above, which has its own code.
                            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Users_ContactInformationItem_MissingMainEMail);
                        }
                    }
                }
                // This is the firmware group, the largest of the binary-entity groups. Besides
                // create, read, update and delete failures, it checks the ASIC type and the
                // firmware type.
                if (e is CustomExceptions.Entities.Firmwares.Base.FirmwareException)
                {
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotFoundException)
                    {
                        // A missing firmware record gets Firmwares_NotFound. A missing binary
                        // payload is tested next with a separate code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotFound);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotFoundException)
                    {
                        // Firmware binary data cannot be found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_BinaryDataNotFound);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotUpdatedException)
                    {
                        // This is the general firmware update failure. The assignment-related
                        // update refusals come later in this group.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotUpdated);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotCreatedException)
                    {
                        // Firmware creation failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotCreated);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedException)
                    {
                        // This is the general firmware delete failure. The assignment-related
                        // delete refusals come later.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotDeleted);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresFirmwaresByTypeException)
                    {
                        // The type says FirmwaresByType and the constant says
                        // CountFirmwaresByType. This is the firmware counterpart of the downloader
                        // count failure.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_CountFirmwaresByType);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotCreatedException)
                    {
                        // Firmware binary data could not be created.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_BinaryDataNotCreated);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotDeletedException)
                    {
                        // Firmware binary data could not be deleted.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_BinaryDataNotDeleted);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotUpdatedException)
                    {
                        // Firmware binary data could not be updated.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_BinaryDataNotUpdated);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresLastMinorVersionNotFoundException)
                    {
                        // No last minor version was found for a firmware.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_LastMinorVersionNotFound);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresASICTypeNotValidException)
                    {
                        // The firmware ASIC type is not valid. Electronic products have a matching
                        // ASIC check in their own group.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_ASICTypeNotValid);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresTypeNotValidException)
                    {
                        // The firmware type is not valid. The validation group has a separate
                        // firmware type check with a Validation_Firmwares_ code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_TypeNotValid);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedException)
                    {
                        // An update was refused because the firmware is assigned. Here the
                        // CLIQ-preparation variant comes before the pre-selected one, the reverse
                        // of the downloader order.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotUpdatedBecauseIsAssigned);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForCLIQPreparationException)
                    {
                        // An update was refused because of a CLIQ-preparation assignment. The
                        // constant is spelled with Assigto in OnlineErrorCodes.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotUpdatedBecauseIsAssigtoCLIQPreparation);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForPreSelectedException)
                    {
                        // An update was refused because of a pre-selected assignment.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotUpdatedBecauseIsAssigtoPreselected);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedException)
                    {
                        // A delete was refused because the firmware is assigned.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotDeleted_IsAssigned);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForPreSelectedException)
                    {
                        // A delete was refused because of a pre-selected assignment.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotDeleted_IsAssignedForPreSelected);
                    }
                    if(e is CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForCLIQPreparationException)
                    {
                        // A delete was refused because of a CLIQ-preparation assignment.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotDeleted_IsAssignedForCLIQPreparation);
                    }
                    if (e is CustomExceptions.Entities.Firmwares.FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException)
                    {
                        // A binary that cannot be restored into the secure server maps to a
                        // NotDeleted constant, as in the downloader and bootloader groups.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Firmwares_NotDeleted_FirmwarebinaryDataNotRestored);
                    }
                }
                // This is the electronic product entity group. Other electronic-product checks,
                // such as assigned firmware and downloader, are in the validation group and match
                // only under OnlineValidationException.
                if (e is CustomExceptions.Entities.ElectronicProducts.Base.ElectronicProductsBaseException)
                {
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotFoundException)
                    {
                        // No electronic product was found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotFound);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCountElectronicProductsByTypeException)
                    {
                        // A failure while counting electronic products by type.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_CountElectronicProductsByType);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotCreatedException)
                    {
                        // Electronic product creation failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotCreated);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotDeletedException)
                    {
                        // This is the general delete failure. A delete refused because the product
                        // is assigned is tested further down.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotDeleted);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotUpdatedException)
                    {
                        // This is the general update failure. A refusal caused by an assignment is
                        // tested further down.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotUpdated);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsLastVersionNotFoundException)
                    {
                        // No last version was found. Unlike firmwares and downloaders, this check
                        // names a last version rather than a last minor version.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_LastVersionNotFound);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsASICTypeNotValidException)
                    {
                        // The ASIC type of the electronic product is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_ASICTypeNotValid);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsTypeNotValidException)
                    {
                        // The electronic product type is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_TypeNotValid);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCreationModeNotValidException)
                    {
                        // The creation mode is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_CreationModeNotValid);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsRemotePDOptionsTypeNotValidException)
                    {
                        // The remote PD options type is not valid, reported as
                        // ElectronicProducts_RemotePDOptionsNotValid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_RemotePDOptionsNotValid);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCylinderMotorDriverNotValidException)
                    {
                        // This is the entity-level cylinder motor driver check. The validation
                        // group has two more motor driver types, each with its own Validation_
                        // code.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_MotorDriverNotValid);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotUpdatedIsAssignedException)
                    {
                        // An update was refused because the electronic product is assigned.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotUpdatedBecauseIsAssigned);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotDeletedIsAssignedException)
                    {
                        // A delete was refused because the electronic product is assigned.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotDeletedBecauseIsAssigned);
                    }
                    if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsExportException)
                    {
                        // Exporting electronic products failed. Import is the counterpart and is
                        // tested next.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotExported);
                    }
                    if(e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsImportException)
                    {
                        // Importing electronic products failed. This is the last test in the
                        // group.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicProducts_NotImported);
                    }
                }
                // This is the cylinder entity group, and the last group inside the EntityException
                // block. After it, control leaves the block even if nothing matched.
                if (e is CustomExceptions.Entities.Cylinders.Base.CylindersBaseException)
                {
                    if (e is CustomExceptions.Entities.Cylinders.CylinderNotFoundException)
                    {
                        // A missing cylinder gets Cylinders_CylinderNotFound.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderNotFound);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderCreationPlaceNotValidException)
                    {
                        // The cylinder creation place is not valid. A key creation place is
                        // checked only inside the mechanical positions group.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderCreationPlaceNotValid);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderInstalledStatusNotValidException)
                    {
                        // The installed status of the cylinder is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderInstalledStatusNotValid);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderSideTypeNotValidException)
                    {
                        // The cylinder side type is not valid. A side that cannot be programmed is
                        // a separate type, tested below.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderSideTypeNotValid);
                    }
                    if (e is CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyExportedException)
                    {
                        // The cylinder was already exported.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderHasBeenAlreadyExported);
                    }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderNotDeletedException)
                      {
                        // Cylinder deletion failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderNotDeleted);
                      }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderProgrammingSideNotValidException)
                      {
                        // The programming side of the cylinder is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderProgrammingSideNotValid);
                      }
                    if(e is CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyProgrammedException)
                    {
                        // The cylinder was already programmed. The validation group separately
                        // rejects programming a side that is already programmed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Cylinders_CylinderHasBeenAlreadyProgrammed);
                    }
                }
            }
            // From here on the entity-type groups sit outside the EntityException block. These
            // exception types are matched whether or not they derive from EntityException.
            if (e is CustomExceptions.Entities.CKeys.Base.CKeysException)
            {
                // A missing CKey gets CKeys_CKeyNotFound. This group runs outside the
                // EntityException block, so the CKey types match whether or not they derive from
                // EntityException.
                if(e is CustomExceptions.Entities.CKeys.CKeyNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_CKeyNotFound);
                }
                // The creation check names normal CKeys specifically.
                if (e is CustomExceptions.Entities.CKeys.NormalCKeyNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_NormalCKeyNotCreated);
                }
                // A delete refused because the CKey is not a normal one is tested before the
                // general delete failure.
                if(e is CustomExceptions.Entities.CKeys.OnlyNormalCKeysCanBeDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_OnlyNormalCKeysCanBeDeleted);
                }
                // This is the general CKey delete failure.
                if(e is CustomExceptions.Entities.CKeys.CKeyNotDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_CKeyNotDeleted);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyExportedException)
                {
                    // The CKey was already exported. An already programmed CKey is tested last in
                    // this group.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_CKeyHasBeenAlreadyExported);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyNotUpdatedException)
                {
                    // CKey update failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_CKeyNotUpdated);
                }
                if(e is CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyProgrammedException)
                {
                    // The CKey was already programmed. Any other CKeysException falls through to
                    // the electronic key test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CKeys_CKeyHasBeenAlreadyProgrammed);
                }
            }
            // Electronic key failures: type, lookup, update, create, export state, delete and
            // programmed state.
            if (e is CustomExceptions.Entities.ElectronicKeys.Base.ElectronicKeysBaseException)
            {
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyTypeNotValidException)
                {
                    // The electronic key type is not valid. It is tested first in this group.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyTypeNotValid);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotFoundException)
                {
                    // No electronic key was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyNotFound);
                }
                if (e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotUpdatedException)
                {
                    // Electronic key update failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyNotUpdated);
                }
                if (e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotCreatedException)
                {
                    // Electronic key creation failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyNotCreated);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyExportedException)
                {
                    // The electronic key was already exported.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyHasBeenAlreadyExported);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotDeletedException)
                {
                    // Electronic key deletion failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyNotDeleted);
                }
                if(e is CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyProgrammedException)
                {
                    // The electronic key was already programmed. The validation group has a
                    // separate programming refusal with a Validation_ code.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.ElectronicKeys_ElectronicKeyHasBeenAlreadyProgrammed);
                }
            }
            // Search marking failures: element type, filter length and filter characters.
            if (e is CustomExceptions.Entities.SearchMarkings.Base.SearchMarkingsBaseException)
            {
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsElementTypeNotValidException)
                {
                    // The search-marking element type is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SearchMarkings_ElementTypeNotValid);
                }
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterLengthNotValidException)
                {
                    // The filter length is not valid. The customer search filter has its own
                    // length type and code inside the customer entity group.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SearchMarkings_FilterLengthNotValid);
                }
                if(e is CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterContainsNotValidCharactersException)
                {
                    // The filter contains characters that are not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SearchMarkings_FilterContainsNotValidCharacters);
                }
            }
            // Remote PD entity failures. The CLIQAPI remote PD device failures are a different
            // group near the end of the chain.
            if (e is CustomExceptions.Entities.RemotePDs.Base.RemotePDsBaseException)
            {
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDTypeNotValidException)
                {
                    // The remote PD type is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDTypeNotValid);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotFoundException)
                {
                    // No remote PD was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDNotFound);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotCreatedException)
                {
                    // Remote PD creation failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDNotCreated);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyExportedException)
                {
                    // The remote PD was already exported.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDHasBeenAlreadyExported);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotDeletedException)
                {
                    // Remote PD deletion failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDNotDeleted);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDNotUpdatedException)
                {
                    // Remote PD update failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDNotUpdated);
                }
                if(e is CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyProgrammedException)
                {
                    // The remote PD was already programmed. This is the last remote PD entity
                    // test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDs_RemotePDHasBeenAlreadyProgrammed);
                }
            }
            // Key group failures, including two about the electronic keys that belong to the
            // group.
            if (e is CustomExceptions.Entities.KeyGroups.Base.KeyGroupsBaseException)
            {
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupTypeNotValidException)
                {
                    // The key group type is not valid. The validation group separately rejects a
                    // key group type that is already applied.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupTypeNotValid);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupNotFoundException)
                {
                    // No key group was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupNotFound);
                }
                if (e is CustomExceptions.Entities.KeyGroups.KeyGroupNotUpdatedException)
                {
                    // Key group update failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupNotUpdated);
                }
                if (e is CustomExceptions.Entities.KeyGroups.KeyGroupNotCreatedException)
                {
                    // Key group creation failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupNotCreated);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasBeenAlreadyExportedException)
                {
                    // The key group itself was already exported. The next test covers the case
                    // where only some of its electronic keys were.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupHasBeenAlreadyExported);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyExportedException)
                {
                    // Some electronic keys in the group were already exported. The constant adds
                    // the word Some to the name.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupHasSomeElectronicKeysAlreadyExported);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupNotDeletedException)
                {
                    // Key group deletion failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupNotDeleted);
                }
                if(e is CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyProgrammedException)
                {
                    // Some electronic keys in the group were already programmed. This is the last
                    // key group test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.KeyGroups_KeyGroupHasSomeElectronicKeysAlreadyProgrammed);
                }
            }
            if (e is CustomExceptions.Entities.MechanicalPositions.Base.MechanicalPositionsBaseException)
            {
                // A missing mechanical position maps to a constant spelled MechanicalPositons_ in
                // OnlineErrorCodes.
                if (e is CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.MechanicalPositons_MechanicalPositionNotFound);
                }
                // This key creation place type is tested only here, so it is reported only when it
                // also passes the MechanicalPositionsBaseException test.
                if (e is CustomExceptions.Entities.MechanicalPositions.KeyCreationPlaceNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.MechanicalPositons_KeyCreationPlaceNotValid);
                }
                // Mechanical position creation failed.
                if (e is CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.MechanicalPositons_MechanicalPositionNotCreated);
                }
            }
            if (e is CustomExceptions.Entities.Versions.Base.VersionsException)
            {
                // This is the only versions subtype with a code. Any other VersionsException falls
                // through.
                if (e is CustomExceptions.Entities.Versions.VersionNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Versions_NotFound);
                }
            }
            if (e is CustomExceptions.Entities.Keys.Base.KeysBaseException)
            {
                // This is the only keys subtype with a code. A KeysBaseException of another kind
                // falls through to the publishing checks.
                if(e is CustomExceptions.Entities.Keys.KeyTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Keys_KeyTypeNotValid);
                }
            }
            // The publishing, backup and restore exceptions below have no shared base-type guard.
            // Each one is tested against every exception that reaches this point.
            if(e is SystemNotPublishedException)
            {
                // The system is not published. From here on each test stands alone, so its order
                // relative to the grouped tests above decides which code wins for a type that
                // would also match there.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_SystemNotPublished);
            }
            if(e is PublishingRequestStatusNotValidException)
            {
                // The status of the publishing request is not valid.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_RequestStatusNotValid);
            }
            if(e is PublishingRequestThisCYMENEXAlreadyExistsException)
            {
                // A publishing request already exists for this CYMENEX.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_RequestThisCYMENEXAlreadyExists);
            }
            if(e is ThereAreNoElementsToPublishException)
            {
                // There are no elements to publish.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_ThereAreNoElementsToPublish);
            }
            if(e is ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException)
            {
                // Publishing is blocked because cylinders in a dynamic key's LOAL are not
                // programmed. The constant shortens this to CylsInKeyLOALNotProgrammed.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_CylsInKeyLOALNotProgrammed);
            }
            if(e is BackupRequestTypeNotValidException)
            {
                // The backup request type is not valid.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Backup_RequestTypeNotValid);
            }
            if(e is BackupRequestStatusNotValidException)
            {
                // The backup request status is not valid.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Backup_RequestStatusNotValid);
            }
            if(e is SystemNotBackupException)
            {
                // The system is not backed up. It maps to Backup_SystemNotBackup.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Backup_SystemNotBackup);
            }
            if(e is RestoreInformationNotFoundException)
            {
                // No restore information was found. This is the last of the unguarded publishing,
                // backup and restore checks.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Restore_RestoreInformationNotFound);
            }
            // Inside the custom-task group the codes are out of order (1074, 1078, 1079, 1075 to
            // 1077). Code 1078 is reported for a rebuild list that cannot be found.
            if(e is CustomTaskBaseException)
            {
                if(e is CustomTaskTypeNotValidException)
                {
                    // The custom task type is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_TypeNotValidException);
                }
                if(e is RebuildInfoListCannotBeFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_CannotBeFoundException);
                }
                if(e is CustomTaskDataNotValidException)
                {
                    // The custom task data is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_DataNotValidException);
                }
                if(e is CustomTaskRebuildBackupListStateNotValidException)
                {
                    // The state of the backup-list rebuild is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_RebuildBackupListStateNotValidException);
                }
                if(e is CustomTaskRebuildBackupListAlreadyInProgressException)
                {
                    // A rebuild that is already in progress is reported under a constant whose
                    // name says AlreadyExists.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_RebuildBackupListAlreadyExistsException);
                }
                if(e is CustomTaskRebuildBackupListsCannotBeCreatedException)
                {
                    // The custom task for rebuilding backup lists could not be created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CustomTask_RebuildBackupListCustomTaskCannotBeCreatedException);
                }
            }
            // Customization covers five nested subgroups: configuration data, installation rights,
            // setup options, default selections and picked fields. Each one runs only when the
            // exception is also a CustomizationException.
            if (e is CustomExceptions.Customization.Base.CustomizationException)
            {
                // The configuration data subgroup covers settings for DCS, the secure server, the
                // email server, preselected electronic products, CLIQ preparation and automatic
                // backup.
                if (e is CustomExceptions.Customization.ConfigurationData.Base.ConfigurationDataException)
                {
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataNotFoundException)
                    {
                        // No configuration data was found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_ConfigurationDataNotFound);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSSettingsNotUpdatedException)
                    {
                        // The DCS settings could not be updated. Not-found and not-valid DCS
                        // settings are tested later in this subgroup.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_DCSSettingsNotUpdated);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataSecureServerSettingsNotUpdatedException)
                    {
                        // A failure to update the secure server settings is reported under a
                        // constant named for the secure database configuration.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_SecureDatabaseConfigurationNotUpdated);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataEmailServerInformationNotUpdatedException)
                    {
                        // The email server information could not be updated.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_EmailServerInformationNotUpdated);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotUpdatedException)
                    {
                        // The preselected electronic products could not be updated. The not-found
                        // case is tested a little later.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_PreselectedElectronicProductsNotUpdated);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataCLIQPreparationSettingsNotUpdatedException)
                    {
                        // The CLIQ preparation settings could not be updated.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_CLIQPreparationSettingsNotUpdated);
                    }
                    if(e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotFoundException)
                    {
                        // No preselected electronic products were found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_PreselectedElectronicProductsNotFound);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotFoundException)
                    {
                        // No DCS settings were found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_DCSSettingsNotFound);
                    }
                    if (e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotValidException)
                    {
                        // The DCS settings are not valid. The validation group separately checks
                        // the last character of the DCS URL.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_DCSSettingsNotValid);
                    }
                    if(e is CustomExceptions.Customization.ConfigurationData.ConfigurationDataAutomaticBackupSettingsNotUpdatedException)
                    {
                        // The automatic backup settings could not be updated. This is the last
                        // configuration-data test.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_AutomaticBackupSettingsNotUpdated);
                    }
                }
                // The installation rights subgroup covers lookup, save and parse failures,
                // followed by logic rules about combinations of rights.
                if (e is CustomExceptions.Customization.InstallationRights.Base.InstallationRightsException)
                {
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsNotFoundException)
                    {
                        // No installation rights were found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_InstallationRightsNotFound);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsSaveException)
                    {
                        // A save failure is reported as
                        // InstallationRights_InstallationRightsNotUpdated.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_InstallationRightsNotUpdated);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsParseException)
                    {
                        // The installation rights could not be parsed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_InstallationRightsParseError);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException)
                    {
                        // This and the following tests reject combinations of rights. Each one
                        // maps to its own InstallationRights_Logic_ constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabled);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException)
                    {
                        // The type name says IDCards where the constant says SecureCards. The
                        // pairing between them is fixed here.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotEnableUsePINCodesForSecureCardsBecauseUseSecureCardsNotEnabled);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException)
                    {
                        // The replace-element right cannot be enabled because that functionality
                        // is not available.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotEnableReplaceElementsBecauseThisFucntionalityIsNotAvailable);
                    }
                    if(e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException)
                    {
                        // Showing the system list to locksmiths cannot be disabled for a factory
                        // installation.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotDisableShowSystemListToLocksmithsForFactoryInstallation);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableCreateECLIQCylindersException)
                    {
                        // Creating ECLIQ cylinders cannot be disabled.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotDisableCreateECLIQCylinders);
                    }
                    if (e is CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableMechanicalCodesCylindersException)
                    {
                        // Mechanical-code cylinders cannot be enabled. This is the last
                        // installation-rights logic test.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationRights_Logic_CannotEnableCreateMEchanicalCodesCylinders);
                    }
                }
                if (e is CustomExceptions.Customization.SetupOptions.Base.SetupOptionsException)
                {
                    if (e is CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsNotFoundException)
                    {
                        // Installation setup options not found. The save failure below reuses this
                        // constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_InstallationSetupOptionsNotFound);
                    }
                    // The save exceptions reuse the not-found codes. Installation setup options
                    // use 12 for both, and user setup options use 13 for both.
                    if (e is CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_InstallationSetupOptionsNotFound);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsNotFoundException)
                    {
                        // User setup options not found. The save failure below reuses this
                        // constant too.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_UserSetupOptionsNotFound);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsSaveException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_UserSetupOptionsNotFound);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsCodeNotValidException)
                    {
                        // The code of the user setup options is not valid. Computer setup options
                        // have their own code check further down.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_UserSetupOptionsCodeNotValid);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsParseException)
                    {
                        // The user setup options could not be parsed. The constant calls it a
                        // parser error.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_UserSetupOptionsParserError);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.UserSetupOptionsEncoderException)
                    {
                        // Encoding the user setup options failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_UserSetupOptionsEncoderError);
                    }
                    // A magnetic card reader type error is matched only when the exception is also
                    // a SetupOptionsException, because this check is nested inside that group.
                    if(e is MagneticCardReaderTypeNotValidException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_MagneticCardReaderTypeNotValid);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsCodeNotValidException)
                    {
                        // The code of the computer setup options is not valid.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_ComputerSetupOptionsCodeNotValid);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsParseException)
                    {
                        // The computer setup options could not be parsed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_ComputerSetupOptionsParserError);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsEncoderException)
                    {
                        // Encoding the computer setup options failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_ComputerSetupOptionsEncoderError);
                    }
                    if (e is CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsSaveException)
                    {
                        // Unlike installation and user setup options, computer setup options have
                        // their own save error constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SetupOptions_ComputerSetupOptionsSaveError);
                    }
                }
                if (e is CustomExceptions.Customization.DefaultSelections.Base.DefaultSelectionsException)
                {
                    if (e is CustomExceptions.Customization.DefaultSelections.DefaultSelectionsLoadException)
                    {
                        // Default selections could not be loaded.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DefaultSelections_LoadError);
                    }
                    if (e is CustomExceptions.Customization.DefaultSelections.DefaultSelectionsSaveException)
                    {
                        // Default selections could not be saved.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DefaultSelections_SaveError);
                    }
                }
                if (e is CustomExceptions.Customization.PickedFields.Base.PickedFieldsException)
                {
                    if (e is CustomExceptions.Customization.PickedFields.PickedFieldsNotFoundException)
                    {
                        // No picked fields were found. This is the last customization test; any
                        // other CustomizationException falls through.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.PickedFields_NotFound);
                    }
                }
            }
            // The counter group holds three nested counter kinds, plus a system-counter check that
            // sits directly under the base test.
            if (e is CustomExceptions.Counters.Base.CountersBaseException)
            {
                // General counters hand out the next customer, installation and reseller IDs.
                if(e is CustomExceptions.Counters.Counters.Base.CountersException)
                {
                    if (e is CountersGetNextIDCustomerException)
                    {
                        // Getting the next customer ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Counters_GetNextIDCustomer);
                    }
                    if (e is CountersGetNextIDInstallationException)
                    {
                        // Getting the next installation ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Counters_GetNextIDInstallation);
                    }
                    if (e is CountersGetNextIDResellerException)
                    {
                        // Getting the next reseller ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Counters_GetNextIDReseller);
                    }
                }
                // Company counters hand out hardware UIDs for AAKeys and IDs for AAKeys,
                // firmwares, bootloaders, electronic products and downloaders.
                if (e is CustomExceptions.Counters.CompanyCounters.Base.CompanyCountersException)
                {
                    if (e is CompanyCountersGetNextAAKeyHWUIDException)
                    {
                        // Getting the next AAKey hardware UID failed. The master AAKey variant is
                        // tested next with its own constant.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextAAKeyHWUID);
                    }
                    if (e is CompanyCountersGetNextMasterAAKeyHWUIDException)
                    {
                        // Getting the next master AAKey hardware UID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextMasterAAKeyHWUID);
                    }
                    if (e is CompanyCountersGetNextIDAAKeyException)
                    {
                        // Getting the next AAKey ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextIDAAKey);
                    }
                    if (e is CompanyCountersGetNextIDFirmwareException)
                    {
                        // Getting the next firmware ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextIDFirmware);
                    }
                    if (e is CompanyCountersGetNextIDBootloaderException)
                    {
                        // Getting the next bootloader ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextIDBootloader);
                    }
                    if (e is CompanyCountersGetNextIDElectronicProductException)
                    {
                        // Getting the next electronic product ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextIDElectronicProduct);
                    }
                    if (e is CompanyCountersGetNextIDDownloaderException)
                    {
                        // Getting the next downloader ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CompanyCounters_GetNextIDDownloader);
                    }
                }
                // Installation counters hand out system and user IDs and set the initial values of
                // counters.
                if (e is CustomExceptions.Counters.InstallationCounters.Base.InstallationCountersException)
                {
                    if (e is InstallationCountersGetNextIDSystemException)
                    {
                        // Getting the next system ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationCounters_NextIDSystemError);
                    }
                    if (e is InstallationCountersGetNextIDUserException)
                    {
                        // Getting the next user ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationCounters_NextIDUserError);
                    }
                    if (e is InstallationCountersSetInitialInstallationCountersByIDException)
                    {
                        // Setting the initial installation counters by ID failed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.InstallationCounters_SetInitialInstallationCountersByIDError);
                    }
                }
                // System counter creation is tested directly under CountersBaseException, with no
                // intermediate base-type test.
                if(e is SystemCountersNotCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemCounters_CreateSystemCounters);
                }
            }
            // Every DatabaseManagerException maps to the single code 43, whatever its subtype.
            if (e is DatabaseManagerException)
            {
                // This comes after the counter group, so a counter subtype that matched above
                // keeps its counter code even if it also derives from DatabaseManagerException.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Database_DatabaseError);
            }
            // The transceiver reader group has one subtype for each kind of data being read, each
            // with its own TransceiverReader_ constant. An unmatched TransceiverReaderException
            // falls through.
            if (e is TransceiverReaderException)
            {
                if (e is TransceiverReaderUserException)
                {
                    // Reading user data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_UserError);
                }
                if (e is TransceiverReaderCustomerException)
                {
                    // Reading customer data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_CustomerError);
                }
                if (e is TransceiverReaderInstallationException)
                {
                    // Reading installation data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_InstallationError);
                }
                if (e is TransceiverReaderSystemException)
                {
                    // Reading system data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_SystemError);
                }
                if (e is TransceiverReaderConfigurationDataException)
                {
                    // Reading configuration data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_ConfigurationDataError);
                }
                if (e is TransceiverReaderBrandingCodeException)
                {
                    // Reading branding code data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_BrandingCodeError);
                }
                if (e is TransceiverReaderSystemCYMENEXGeneratorException)
                {
                    // Reading CYMENEX generator data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_SystemCYMENEXGeneratorError);
                }
                if (e is TransceiverReaderSystemIDCardsException)
                {
                    // Reading system ID card data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_SystemIDCardsError);
                }
                if (e is TransceiverReaderDownloaderException)
                {
                    // Reading downloader data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_DownloaderError);
                }
                if(e is TransceiverReaderBootloaderException)
                {
                    // Reading bootloader data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_BootloaderError);
                }
                if (e is TransceiverReaderFirmwareException)
                {
                    // Reading firmware data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_FirmwareError);
                }
                if (e is TransceiverReaderElectronicProductException)
                {
                    // Reading electronic product data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_ElectronicProductError);
                }
                if (e is TransceiverReaderVersionFilesException)
                {
                    // Reading version files failed. Version records are a separate type, tested
                    // next.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_VersionFilesError);
                }
                if (e is TransceiverReaderVersionsException)
                {
                    // Reading version records failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_VersionsError);
                }
                if (e is TransceiverReaderUserRightsException)
                {
                    // Reading user rights failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_UserRightsError);
                }
                if (e is TransceiverReaderElectronicKeyException)
                {
                    // Reading electronic key data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_ElectronicKeyError);
                }
                if (e is TransceiverReaderKeyGroupException)
                {
                    // Reading key group data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_KeyGroupError);
                }
                if (e is TransceiverReaderCylinderException)
                {
                    // Reading cylinder data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_CylinderError);
                }
                if (e is TransceiverReaderConfigurationRequiredClientVersionException)
                {
                    // This concerns the required client version in the configuration. Its constant
                    // is the only one in this group without an Error suffix.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_ConfigurationRequiredClientVersion);
                }
                if (e is TransceiverReaderMechanicalPositionException)
                {
                    // Reading mechanical position data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_MechanicalPositionError);
                }
                if (e is TransceiverReaderCKeyException)
                {
                    // Reading CKey data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_CKeyError);
                }
                if (e is TransceiverReaderKeyAccessesException)
                {
                    // Reading key access data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_KeyAccessesError);
                }
                if(e is TransceiverReaderRemotePDException)
                {
                    // Reading remote PD data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_RemotePDError);
                }
                if(e is TransceiverReaderBackupInformationException)
                {
                    // Reading backup information failed. Backup requests are tested next with
                    // their own constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_BackupInformationError);
                }
                if(e is TransceiverReaderBackupRequestException)
                {
                    // Reading backup requests failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_BackupRequestError);
                }
                if(e is TransceiverReaderCustomTaskException)
                {
                    // Reading custom task data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_CustomTaskError);
                }
                if(e is TransceiverReaderMarkingResultsException)
                {
                    // Reading marking results failed. This is the last transceiver reader test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.TransceiverReader_MarkingResultsError);
                }
            }
            // Encryption key failures: keys not set, plus four retrieval failures for different
            // kinds of encryption information.
            if (e is EncryptionKeysException)
            {
                if (e is EncryptionKeysNotSetException)
                {
                    // The encryption keys are not set.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.EncryptionKeys_EncryptionKeysNotSet);
                }
                if (e is EncryptionKeysGetGenericInformationException)
                {
                    // Retrieving generic encryption information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.EncryptionKeys_ErrorRetrievingGenericEncryptionInformation);
                }
                if (e is EncryptionKeysGetSecureFirmwareKFwInformationException)
                {
                    // Retrieving secure firmware KFw information failed. The constant adds the
                    // word Fixed to the name.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.EncryptionKeys_ErrorRetrievingSecureFirmwareFixedKFwEncryptionInformation);
                }
                if (e is EncryptionKeysGetFunctionalityException)
                {
                    // Retrieving functionality encryption information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.EncryptionKeys_ErrorRetrievingFunctionalityEncryptionInformation);
                }
                if (e is EncryptionKeysGetLauncherSourceInformationException)
                {
                    // Retrieving launcher source encryption information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.EncryptionKeys_ErrorRetrievingLauncherSourceEncryptionInformation);
                }
            }
            // Certificate errors always end in a fault. Any CertificateException without a
            // specific subtype gets code 69 from the unconditional throw at the end of this block,
            // so no certificate error reaches the generic code 1.
            if (e is CertificateException)
            {
                if (e is CertificateIDNotFoundException)
                {
                    // No certificate was found for the ID.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Certificates_CertificateIDNotFound);
                }
                if (e is CertificateSelectValidDCSCertificatesException)
                {
                    // Selecting valid DCS certificates failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Certificates_SelectValidDCSCertificatesError);
                }
                if (e is ClientCertificateNotValidException)
                {
                    // The client certificate is not valid. An expired client certificate is tested
                    // next and has its own code.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Certificates_ClientCertificateNotValid);
                }
                if (e is ClientCertificateIsExpiredException)
                {
                    // The client certificate is expired.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Certificates_ClientCertificateIsExpired);
                }
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Certificates_CertificateGeneralError);
            }
            // Online session failures cover generating, reading, updating and deleting sessions,
            // token expiry, administrator rights, and two time-limited processes.
            if (e is OnlineSessionException)
            {
                if (e is OnlineSessionGenerateSessionInformationException)
                {
                    // Generating session information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorGeneratingSessionInformation);
                }
                if (e is OnlineSessionGetSessionInformationException)
                {
                    // Getting session information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorGetSessionInformation);
                }
                if (e is OnlineSessionLoadConfigurationFileException)
                {
                    // Loading the session configuration file failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorLoadConfigurationFile);
                }
                if (e is OnlineSessionDeleteUserSessionsException)
                {
                    // Deleting all sessions of a user failed. Deleting a single session has its
                    // own type, tested later.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorDeletingUserSessions);
                }
                if (e is OnlineSessionSessionTypeNotValidException)
                {
                    // The session type is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_SessionTypeNotValid);
                }
                if (e is OnlineSessionAccessTokenExpiredException)
                {
                    // The access token expired. An expired refresh token is tested next with a
                    // separate constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_AccessTokenExpired);
                }
                if (e is OnlineSessionRefreshTokenExpiredException)
                {
                    // The refresh token expired.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_RefreshTokenExpired);
                }
                if (e is OnlineSessionUpdateSessionInformationException)
                {
                    // Updating session information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorUpdatingSessionInformation);
                }
                if (e is OnlineSessionDeleteSessionException)
                {
                    // Deleting a single session failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorDeletingSession);
                }
                if (e is OnlineSessionAdministratorRightsRequiredException)
                {
                    // The operation requires administrator rights.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_AdministratorRightsRequired);
                }
                if (e is OnlineSessionGetSessionListException)
                {
                    // Getting the session list failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_ErrorGetSessionsList);
                }
                if(e is OnlineSessionMasterAAKeyReplacementTimeExpiredException)
                {
                    // The time allowed for replacing the master AAKey has expired.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_MasterAAKeyReplacementTimeExpired);
                }
                if(e is OnlineSessionPaperKeysTimeExpiredException)
                {
                    // The time allowed for using paper keys has expired.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Session_PaperKeysTimeExpired);
                }
            }
            if (e is OnlineEnrolmentException)
            {
                // Adding an enrolment failed.
                if (e is OnlineEnrolmentAddingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Enrolment_ErrorAddingNewEnrolment);
                }
                // Removing an enrolment failed. Enrolment field checks are in the validation group
                // under Validation_Enrolment_ codes.
                if (e is OnlineEnrolmentRemovingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Enrolment_ErrorRemovingEnrolment);
                }
            }
            // Access-rights failures. The types come from the Authorization namespace and map to
            // AccessRights_ constants.
            if (e is OnlineAccessRightsException)
            {
                if (e is OnlineAccessRightsInstallationDataException)
                {
                    // The installation data cannot be accessed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AccessRights_CannotAccessInstallationData);
                }
                if (e is OnlineAccessRightsUserDataException)
                {
                    // The user data cannot be accessed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AccessRights_CannotAccessUserData);
                }
                if (e is OnlineAccessRightsNotAllowedException)
                {
                    // The operation is not allowed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AccessRights_NotAllowed);
                }
                if (e is OnlineAccessRightsAAKeyDataException)
                {
                    // The AAKey data cannot be accessed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AccessRights_CannotAccessAAKeyData);
                }
            }
            if (e is OnlineInstallationRightsException)
            {
                // This is the only installation-rights authorization subtype, reported as
                // AuthorizationInstallationRights_CannotPerformOperation.
                if (e is OnlineInstallationRightsNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.AuthorizationInstallationRights_CannotPerformOperation);
                }
            }
            // Token key authentication failures: the key itself, then the PIN and PUK, each either
            // not valid or disabled.
            if (e is OnlineAuthenticationException)
            {
                if (e is OnlineAuthenticationTokenKeyNotValidException)
                {
                    // The token key is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyNotValid);
                }
                if (e is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
                {
                    // The token key cannot be authenticated.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyCannotBeAuthenticated);
                }
                if (e is OnlineAuthenticationTokenKeyPINNotValidException)
                {
                    // The PIN is not valid. A disabled PIN is a separate type with its own code.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyPINNotValid);
                }
                if (e is OnlineAuthenticationTokenKeyPUKNotValidException)
                {
                    // The PUK is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyPUKNotValid);
                }
                if (e is OnlineAuthenticationTokenKeyPINDisabledException)
                {
                    // The PIN is disabled.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyPINDisabled);
                }
                if (e is OnlineAuthenticationTokenKeyPUKDisabledException)
                {
                    // The PUK is disabled.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Authentication_TokenKeyPUKDisabled);
                }
            }
            if (e is OnlinePINCodeAuthenticationException)
            {
                // A PIN code that cannot be authenticated is reported under a SystemIDCard_
                // constant.
                if (e is OnlinePINCodeAuthenticationCannotBeAuthenticatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SystemIDCard_PINCodeNotAuthenticatedException);
                }
            }
            if (e is CLIQPreparationCustomBaseException)
            {
                // The element type for custom CLIQ preparation is not valid.
                if(e is CLIQPreparationCustomElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CLIQPreparationCustom_ElementTypeNotValid);
                }
                // The marking already exists in custom CLIQ preparation.
                if(e is CLIQPreparationCustomMarkingAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CLIQPreparationCustom_MarkingAlreadyExists);
                }
                // Failing to get the downloader and firmwares to use is reported as
                // CLIQPreparationCustom_CannotAccessCLIQPreparationSettings.
                if(e is CLIQPreparationCannotGetDownloaderFirmwaresToUseException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CLIQPreparationCustom_CannotAccessCLIQPreparationSettings);
                }
            }
            // Validation errors form the largest group. They are tested in one flat run after the
            // base check, and the namespaces of the types do not always match their names; for
            // example, some system and CYMENEX checks live under the Users namespace.
            if(e is OnlineValidationException)
            {
                // A value is not in range.
                if (e is OnlineValidationGeneralNotInRangeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_NotInRange);
                }
                // The AA company code does not match. An unknown company code is a separate type,
                // tested a few lines down.
                if (e is OnlineValidationGeneralAACompanyCodeNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_AACompanyCodeNotMatch);
                }
                // The record version is not valid. The edit group later reports records that are
                // out of date with an Edition_ code.
                if (e is OnlineValidationGeneralRecordVersionNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_RecordVersionNotValid);
                }
                // The language code is not valid.
                if (e is OnlineValidationGeneralLanguageCodeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_LanguageCodeNotValid);
                }
                // The AA company code is unknown.
                if (e is OnlineValidationGeneralAACompanyCodeIsUnknown)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_AACompanyCodeIsUnknown);
                }
                // The CLIQ Qkey group is not valid.
                if (e is OnlineValidationGeneralCLIQQkeyGrupNotValid)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_CLIQQkeyGrupNotValid);
                }
                // The CLIQ Qkey ID is not valid.
                if (e is OnlineValidationGeneralCLIQQkeyIDNotValid)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_CLIQQkeyIDNotValid);
                }
                // This installation-rights ID-field type is reported with the
                // Validation_General_BrandingCodeNotValid constant.
                if (e is OnlineValidationInstallationRightsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_BrandingCodeNotValid);
                }
                // Null was given where it is not valid. The opposite case, a value that must be
                // null, is tested next.
                if (e is OnlineValidationGeneralNullNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_NullNotValid);
                }
                // A value was given where null is required.
                if (e is OnlineValidationGeneralValueMustBeNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_ValueMustBeNull);
                }
                // The program type is not allowed.
                if (e is OnlineValidationGeneralProgramTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_ProgramTypeNotAllowed);
                }
                // The user is not working with this system.
                if (e is OnlineValidationGeneralUserNotWorkingWithThisSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_UserNotWorkingWithThisSystem);
                }
                // The F code is not allowed, reported under a constant named CLIQFCodeNotAllowed.
                if (e is OnlineValidationGeneralFCodeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_CLIQFCodeNotAllowed);
                }
                // The record range is not valid.
                if (e is OnlineValidationGeneralRecordsRangeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_RecordRangeNotValid);
                }
                // This date-order check is paired with the
                // Validation_General_ToDateTimeSmallerThanFromDateTime constant.
                if (e is OnlineValidationGeneralToDateTimeLaterThanFromDateTimeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_General_ToDateTimeSmallerThanFromDateTime);
                }
                
                // The data-type checks start here. A null string is reported apart from an empty
                // string, which is tested a few lines down.
                if (e is OnlineValidationDataTypesStringNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_StringCannotBeNull);
                }
                // The string length is not valid. Unlike the byte-array length check that follows,
                // no maximum length goes into the fault.
                if (e is OnlineValidationDataTypesStringLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_StringLengthNotValid);
                }
                if (e is OnlineValidationDataTypesByteArrayLengthNotValidException)
                {
                    // This is the only mapping that passes a parameter. MaxLength is sent with the
                    // fault so the client can report the allowed length. The cast cannot yield
                    // null here, because the type was just checked.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_ByteArrayLengthNotValid, (e as OnlineValidationDataTypesByteArrayLengthNotValidException).MaxLength);
                }
                // The Boolean value is not valid.
                if (e is OnlineValidationDataTypesBooleanValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_BoolValueNotValid);
                }
                // The 32-bit integer value is not valid. Short values have their own constant,
                // tested next.
                if (e is OnlineValidationDataTypesInt32ValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_Int32ValueNotValid);
                }
                // The short value is not valid.
                if (e is OnlineValidationDataTypesShortValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_ShortValueNotValid);
                }
                // The string is empty, reported apart from the null-string case above.
                if (e is OnlineValidationDataTypesStringEmptyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_StringCannotBeEmpty);
                }
                // The minimum value is not valid.
                if (e is OnlineValidationDataTypesMinValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_MinValueNotValid);
                }
                // The time value is not valid. This is the last data-type check.
                if(e is OnlineValidationDataTypesTimeValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DataTypes_TimeValueNotValid);
                }
                
                // The ID field for a field-value lookup is not valid.
                if (e is OnlineValidationGetFieldValueIDFieldNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_GetFieldValues_IDFieldNotValid);
                }
                // Encoding a field value failed.
                if (e is OnlineValidationGetFieldValueEncodingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_GetFieldValues_ErrorEncoding);
                }
                // Decoding a value is reported under the GetFieldValues_ErrorDecoding constant,
                // which pairs it with the encoding failure above.
                if (e is OnlineValidationValueDecodingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_GetFieldValues_ErrorDecoding);
                }
                // The token checks use fully qualified names from a Tokens namespace that the
                // using directives at the top do not import.
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Tokens_TokenNotValid);
                }
                // The token key must be the master AAKey.
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeTheMasterAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Tokens_TokenKeyMustBeMasterAAKey);
                }
                // The token key must be an AAKey. The master-AAKey requirement is tested first.
                if (e is CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Tokens_TokenKeyMustBeAAKey);
                }
                // The access code for starting to use paper keys is not valid.
                if(e is CustomExceptions.Online.Validation.Tokens.OnlineValidationAccessTokenForUsingPaperKeysNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Tokens_AccessCodeForStartUsingPaperKeysNotValid);
                }
                // This AAKey ID check is declared in the Users validation namespace but maps to a
                // Validation_AAKeys_ constant.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysIDAAKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_IDAAKeyNotValid);
                }
                // The AAKey is not issuable.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysNotIssuableException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_KeyNotIssuable);
                }
                // The AAKey is not issued to this user.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysAAKeyNotIssuedToUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_KeyNotIssuedToTheUser);
                }
                // The AAKey ID field is not valid. This type comes from the AAKeys validation
                // namespace.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_IDFieldNotValid);
                }
                // Master and replacement AAKeys cannot be enabled or disabled.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_MasterAndReplacementAAKeysCannotBeEnabledDisabled);
                }
                // The AAKey is not valid.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_AAKeyNotValid);
                }
                // The AAKey cannot be programmed because it is marked as deleted.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_CannotBeProgrammedBecauseAAKeyMarkedAsDeleted);
                }
                // The AAKey cannot be programmed because it is not a normal AAKey.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyIsNotNormalAAKeyForProgrammingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_CannotBeProgrammedBecauseAAKeyIsNotNormalAAKey);
                }
                // The AAKey cannot be programmed because it is already programmed.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_CannotBeProgrammedBecauseAAKeyIsAlreadyProgrammed);
                }
                // The replacement-process OTP checks start here: empty or null, characters,
                // length, owner, token key, state, mismatch and maximum attempts.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessOTPEmptyOrNull);
                }
                // The replacement OTP contains characters that are not valid.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessOTPCharactersNotValid);
                }
                // The replacement OTP length is not valid. The constant keeps the Lenght spelling
                // of the type.
                if(e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessOTPLenghtNotValid);
                }
                // The current master AAKey is not assigned to this user.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessCurrentMasterNotAssignedToThisUser);
                }
                // The token key is not the replacement key.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessTokenKeyIsNotTheReplacementKey);
                }
                // The state of the session context data is not valid for the replacement process.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessContextDataStateNotValid);
                }
                // The replacement OTP does not match.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessOTPDoesNotMatch);
                }
                // The maximum number of replacement OTP attempts was reached.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_ReplacementProcessOTPMaxAttempsReached);
                }
                // The paper-key checks mirror the replacement-process checks and map to
                // Validation_AAKeys_PaperKeys constants.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysSessionContextDataStateNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysContextDataStateNotValid);
                }
                // The maximum number of paper-key OTP attempts was reached.
                if (e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPMaxAttempsReachedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysOTPMaxAttempsReached);
                }
                // The paper-key OTP does not match.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPDoesNotMatchException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysOTPDoesNotMatch);
                }
                // The paper-key OTP is empty or null.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPEmptyOrNullException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysOTPEmptyOrNull);
                }
                // The paper-key OTP contains characters that are not valid.
                if(e is CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPCharactersNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysOTPCharactersNotValid);
                }
                // The paper-key OTP length is not valid.
                if(e is CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPLenghtNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AAKeys_PaperKeysOTPLenghtNotValid);
                }
                // RKey validation mirrors the AAKey programming checks: not valid, not a normal
                // RKey, marked as deleted, or already programmed.
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RKeys_RKeyNotValid);
                }
                // The RKey cannot be programmed because it is not a normal RKey.
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyIsNotNormalRKeyForProgrammingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RKeys_CannotBeProgrammedBecauseRKeyIsNotNormalRKey);
                }
                // The RKey cannot be programmed because it is marked as deleted.
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RKeys_CannotBeProgrammedBecauseRKeyMarkedAsDeleted);
                }
                // The RKey cannot be programmed because it is already programmed.
                if (e is CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RKeys_CannotBeProgrammedBecauseRKeyIsAlreadyProgrammed);
                }
                // The PIN or PUK length is not valid. The type is declared in the Customers
                // validation namespace but maps to a Validation_Authentication_ constant.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationAuthenticationPINPUKLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Authentication_PINPUKLengthNotValid);
                }
                // The user assigned to this key does not match the program type.
                if (e is OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Authentication_AssignedUserToThisKeyDoesNotMatchWithProgramType);
                }
                // The username is not valid. The username policy subgroup further down gives finer
                // codes for policy failures.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUsernameException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UsernameNotValid);
                }
                // The password is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersPasswordException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_PasswordNotValid);
                }
                // The user ID is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDUserException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_IDUserNotValid);
                }
                // The user ID field is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_IDFieldNotValid);
                }
                // The user type is not allowed.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserTypeNotAllowed);
                }
                // The user cannot receive a key.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotReceiveKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserCannotReceiveKey);
                }
                // The user does not have that key.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserDoesNotHaveKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserDoesNotHaveThatKey);
                }
                // The username already exists.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserUsernameAlreadyExistException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UsernameAlreadyExists);
                }
                // A user cannot enable or disable himself.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotEnableDisableHimselfException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserCannotEnableDisableHimself);
                }
                // A user with a key assigned cannot be deleted.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationCannotDeleteUserWithKeyAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserCannotDeleteWithKeyAssigned);
                }
                // UsernameValidationPolicyTooShortException and
                // UsernameValidationPolicyTooLongException both report 1065, so clients see a
                // single length error with no direction.
                if (e is UserNameValidationPolicyBaseException)
                {
                    if (e is UsernameValidationPolicyEmptyException)
                    {
                        // The username is empty.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_UserName_Empty);
                    }
                    if (e is UsernameValidationPolicyStartWithWhiteSpacesException)
                    {
                        // The username starts with white space.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_UserName_StartsWithWhiteSpaces);
                    }
                    if (e is UsernameValidationPolicyTooShortException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_UserName_LengthInvalid);
                    }
                    if (e is UsernameValidationPolicyTooLongException)
                    {
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_UserName_LengthInvalid);
                    }
                    if (e is UsernameValidationPolicyInvalidCharactersException)
                    {
                        // The username contains characters that are not valid. This is the last
                        // policy check.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_UserName_InvalidCharacters);
                    }
                }
                // The user right ID is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserRightIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_UserRights_UserRightIDNotValid);
                }
                // A contact information item is not valid. The checks that follow narrow this to
                // the GUID, type, name, value, prefix code and email.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_NotValid);
                }
                // The GUID of the contact item is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemGuidNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_GuidNotValid);
                }
                // The contact item type is not allowed.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemTypeNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_TypeNotAllowed);
                }
                // The contact item name is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_NameNotValid);
                }
                // The contact item value is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemValueNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_ValueNotValid);
                }
                // The contact item prefix code is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemPrefixCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_PrefixCodeNotValid);
                }
                // The contact item email is not valid. The entity-level email check for contact
                // items has its own constant in the user group.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemErrorEmailException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Users_ContactInformationItem_EmailNotValid);
                }
                // The system ID field is not valid. This type comes from the Systems namespace;
                // most of the system checks that follow come from the Users namespace.
                if (e is CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_IDFieldNotValid);
                }
                // The system ID is not valid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_IDSystemNotValid);
                }
                // The CYMENEX is not valid, reported as Validation_Systems_SystemNoNotValid.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsCYMENEXNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SystemNoNotValid);
                }
                // The installation does not allow CYMENEX numbers to be generated automatically.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_NotAllowedToUserCYMENEXGenerator);
                }
                // The installation does not allow ID cards to be used to extract CYMENEX numbers.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_NotAllowedToUserIDCardsToExtractCYMENEX);
                }
                // A new system is not allowed for this installation ID.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_NotAllowedToCreateSystemForThisInstallation);
                }
                // A secure card is needed but not defined.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsSecureCardNotDefinedButNeededException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SecureCardNeededButNotDefined);
                }
                // The ID card is not valid.
                if (e is OnlineValidationSystemsIDCardNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_IDCardNotValid);
                }
                // Systems of this installation cannot be deleted. The three tests that follow give
                // specific reasons a delete is refused.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedSystemsOfThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_CannotDeleteSystemOfThisInstallation);
                }
                // The system cannot be deleted because it is already published.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseAlreadyPublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_CannotDeleteBecauseAlreadyPublished);
                }
                // The system cannot be deleted because users are working with it.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedUSersWorkingWithItException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_CannotDeleteBecauseUsersWorkingWithIt);
                }
                // The system cannot be deleted because there is a publishing request.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseThereIsAPublishingRequestException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_CannotDeleteBecauseThereIsAPublishingRequest);
                }
                // The system prefix cannot contain non-alphanumeric characters. The CYMENEX
                // generator prefix has its own matching check later.
                if (e is OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_PrefixCannotContainNonAlphanumericCharacters);
                }
                // The system is being backed up right now. The backup and restore checks at the
                // end of this group have their own busy-state types.
                if (e is OnlineValidationSystemsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SystemIsBeingBackedUpAtThisMoment);
                }
                // The system is being requested for publishing.
                if (e is OnlineValidationSystemsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SystemIsBeingRequestedToPublish);
                }
                // The system is being restored right now.
                if(e is OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SystemIsBeingRestoredUpAtThisMoment);
                }
                // The system is in use.
                if (e is OnlineValidationSystemsSystemInUseException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_SystemIsInUse);
                }
                // The installation ID is not valid.
                if (e is OnlineValidationInstallationsIDInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Installations_IDInstallationNotValid);
                }
                // The installation ID field is not valid.
                if (e is OnlineValidationInstallationsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Installations_IDFieldNotValid);
                }
                // The installation type is not valid.
                if (e is OnlineValidationInstallationsTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Installations_InstallationTypeNotValid);
                }
                // The installation name already exists.
                if (e is OnlineValidationInstallationsInstallationNameAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Installations_InstallationNameAlreadyExists);
                }
                // A factory installation cannot be enabled or disabled.
                if (e is OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Installations_FactoryInstallationCannotBeEnabledDisabled);
                }
                // The reseller ID is not valid.
                if (e is CustomExceptions.Online.Validation.Resellers.OnlineValidationResellersIDResellerException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Resellers_IDResellerNotValid);
                }
                // The reseller ID field is not valid.
                if (e is CustomExceptions.Online.Validation.Resellers.OnlineValidationResellersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Resellers_IDFieldNotValid);
                }
                // The customer ID is not valid.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDCustomerException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Customers_IDCustomerNotValid);
                }
                // The customer ID field is not valid.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Customers_IDFieldNotValid);
                }
                // The customer is not valid or not allowed for this installation.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Customers_CustomerNotValidOrNotAllowedForThisInstallation);
                }
                // The customer email is not valid.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersErrorEmailException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Customers_EmailError);
                }
                if (e is OnlineValidationInstallationRightsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_InstallationRights_IDFieldNotValid);
                }
                if (e is OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse)
                {
                    // This installation-rights check reports 239, the same code as
                    // OnlineValidationUserUsernameAlreadyExistException above. Because that
                    // earlier check throws first, this one is reached only for exceptions that are
                    // not that username type.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_InstallationRights_CreateCLIQGoAndStandardCLIQSystemsFalse);
                }
                // ID-card rights are true while opening systems with an ID card is false.
                if (e is OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_InstallationRights_IDCardsRightsTrueWithOpenSystemsWithIDCardFalse);
                }
                // The show-system-list right is combined with opening systems with an ID card set
                // to false.
                if (e is OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_InstallationRights_ShowSystemListAndOpenSystemsWithIDCardFalse);
                }
                // Using the CYMENEX generator and using an ID card to extract CYMENEX numbers have
                // the same state.
                if (e is OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_InstallationRights_UseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState);
                }
                // The enrolment F code is not valid.
                if (e is OnlineValidationEnrolmentFCodeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Enrolment_FCodeNotValid);
                }
                // The enrolment key group is not valid.
                if (e is OnlineValidationEnrolmentKeyGroupNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Enrolment_KeyGroupNotValid);
                }
                // The enrolment key UID is not valid.
                if (e is OnlineValidationEnrolmentKeyUIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Enrolment_KeyUIDNotValid);
                }
                // The computer ID is not valid.
                if (e is OnlineValidationSetupOptionsIDComputerNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SetupOptions_IDComputerNotValid);
                }
                // The computer setup options ID field is not valid.
                if (e is CustomExceptions.Online.Validation.SetupOptions.OnlineValidationComputerSetupOptionsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SetupOptions_ComputerIDFieldNotValid);
                }
                // The user setup options ID field is not valid.
                if (e is CustomExceptions.Online.Validation.SetupOptions.OnlineValidationUserSetupOptionsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SetupOptions_UserIDFieldNotValid);
                }
                // The preselected electronic product ID field is not valid. The type is declared
                // in the Installations validation namespace.
                if (e is CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_PreselectedElectronicProducts_IDFieldNotValid);
                }
                // The preselected electronic product is not valid.
                if (e is CustomExceptions.Online.Validation.PreselectedElectronicProducts.OnlineValidationPreselectedElectronicProducNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_PreselectedElectronicProducts_ElectronicProductNotValid);
                }
                // The preselected electronic product type is not valid.
                if (e is CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_PreselectedElectronicProducts_PreselectedElectronicProductTypeNotValid);
                }
                // The automatic backup settings ID field is not valid. The type comes from a
                // namespace that the using directives do not import.
                if(e is CustomExceptions.Online.Validation.AutomaticBackupSettings.OnlineValidationAutomaticBackupSettingsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AutomaticBackupSettings_IDFieldNotValid);
                }
                // The DCS URL does not end with the required character.
                if (e is OnlineValidationDCSURLNotFinishWithRightCharacterException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_DCSSettings_LastCharacterNotValid);
                }
                // The electronic product ID is not valid. The electronic-product parameter checks
                // that follow each have their own code.
                if (e is OnlineValidationElectronicProductsIDElectronicProductException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_IDElectronicProductNotValid);
                }
                // The electronic product ID field is not valid.
                if (e is OnlineValidationElectronicProductsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_IDFieldNotValid);
                }
                // The battery status is not valid, reported as
                // Validation_ElectronicProducts_BatterySettingsNotValid.
                if (e is OnlineValidationElectronicProductsBatteryStatusNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_BatterySettingsNotValid);
                }
                // The shutdown timeout is not valid.
                if (e is OnlineValidationElectronicProductsShutdownTimeoutNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_ShutdownTimeoutNotValid);
                }
                // The audit repeat time is not valid.
                if (e is OnlineValidationElectronicProductsAuditRepeatTimeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_AuditRepeatTimeNotValid);
                }
                // The number of time windows is not valid.
                if (e is OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_NumberOfTimeWindowsNotValid);
                }
                // The delay lock time is not valid.
                if (e is OnlineValidationElectronicProductsDelayLockTimeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_DelayLockTimeNotValid);
                }
                // The external memory setting is not valid. The type is declared in the Firmwares
                // validation namespace.
                if (e is CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsExternalMemoryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_ExternalMemoryNotValid);
                }
                // The feature is not available for this electronic product type.
                if (e is CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_FeatureNotAvailableForThisElectronicProductType);
                }
                // The key hard-try value is not valid. The motor hard-try value has its own check
                // further down.
                if (e is OnlineValidationElectronicProductsKeyHardTryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_KeyHardTryNotValid);
                }
                // The good-indication delay is not valid.
                if (e is OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_GoodIndicationDelayNotValid);
                }
                // The bad-indication delay is not valid.
                if (e is OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_BadIndicationDelayNotValid);
                }
                // These checks test entity exception types but sit inside the validation group.
                // They fire only when the exception is also an OnlineValidationException;
                // otherwise the ElectronicProducts entity group above is the one that would have
                // to handle it.
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareNotAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_FirmwareNotAssigned);
                }
                // The firmware type assigned to the electronic product is not valid.
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareTypeAssignedNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_FirmwareTypeNotValid);
                }
                // No downloader is assigned to the electronic product.
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderNotAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_DownloaderNotAssigned);
                }
                // The downloader type is not valid.
                if (e is CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_DownloaderTypeNotValid);
                }
                // The motor driver is not correct. The separate not-valid motor driver check is
                // tested later with its own constant.
                if (e is OnlineValidationElectronicProductsMotorDriverIsNotCorrectException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_MotorDriverNotCorrect);
                }
                // The motor direction is not valid.
                if (e is OnlineValidationElectronicProductsMotorDirectionNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_MotorDirectionNotValid);
                }
                // The motor hard-try value is not valid.
                if (e is OnlineValidationElectronicProductsMotorHardTryNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_MotorHardTryNotValid);
                }
                // The number of pulses is not valid.
                if (e is OnlineValidationElectronicProductsNumberOfPulsesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_NumberOfPulsesNotValid);
                }
                // The pulse length is not valid.
                if (e is OnlineValidationElectronicProductsPulseLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_PulseLengthNotValid);
                }
                // The delay between pulses is not valid.
                if (e is OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_DelayBetweenPulsesNotValid);
                }
                // The number of tries is not valid.
                if (e is OnlineValidationElectronicProductsNumberOfTriesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_NumberOfTriesNotValid);
                }
                // The delay between tries is not valid.
                if (e is OnlineValidationElectronicProductsDelayBetweenTriesNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_DelayBetweenTriesNotValid);
                }
                // The low-force tail length is not valid.
                if (e is OnlineValidationElectronicProductsLowForceTailLengthNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_LowForceTailLengthNotValid);
                }
                // The pulse delay is not valid.
                if (e is OnlineValidationElectronicProductsPulseDelayNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_PulseDelayNotValid);
                }
                // The motor driver is not valid.
                if (e is OnlineValidationElectronicProductsMotorDriverNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_MotorDriverNotValid);
                }
                // The export options are not valid, reported as
                // Validation_ElectronicProducts_ExportedOptionNotValid.
                if (e is OnlineValidationElectronicProductsExportOptionsNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicProducts_ExportedOptionNotValid);
                }
                // The CYMENEX generator's number of digits must be greater than zero. The
                // generator checks mostly come from the Users namespace.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_NumDigitsMustBeBiggerThanZero);
                }
                // The current counter must be greater than or equal to the starting counter.
                if (e is CustomExceptions.Online.Validation.SystemCYMENEXGenerator.OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_CurrentCounterMustBeBiggerOrEqualToStartingCounter);
                }
                // The prefix length plus the number of digits is over 15 characters. The limit is
                // named in the type and the constant and is not computed in this method.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_PrefixLengthPlusNumberOfDigitsIsBiggerThan15CharactersLong);
                }
                // The generator prefix cannot be empty.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_PrefixCannotBeEmpty);
                }
                // The generator prefix cannot contain white space.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_PrefixCannotContainWhiteSpaces);
                }
                // The current counter is above the maximum possible value.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_CurrentCounterBiggerThanMaxPossibleValue);
                }
                // The starting counter is above the maximum possible value.
                if (e is CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_StartingCounterBiggerThanMaxPossibleValue);
                }
                // The generator prefix cannot contain non-alphanumeric characters.
                if (e is OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_SystemCYMENEXGenerator_PrefixCannotContainNonAlphanumericCharacters);
                }
                // The cylinder ID is not valid.
                if (e is OnlineValidationCylindersIDCylinderException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_IDCylinderNotValid);
                }
                // The cylinder ID field is not valid.
                if (e is OnlineValidationCylindersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_IDFieldNotValid);
                }
                // The cylinder is produced.
                if (e is OnlineValidationCylindersIsProduced)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_CylinderIsProduced);
                }
                // Setting the cylinder type failed.
                if (e is OnlineValidationCylindersSetTypeError)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_CylinderSetTypeError);
                }
                // The maximum number of cylinders was exceeded.
                if (e is OnlineValidationMaxNumCylindersExceeded)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_MaxNumCylindersExceeded);
                }
                // A cylinder side cannot be programmed because it is already programmed. The type
                // comes from a CustomExceptions.OnlineValidation namespace that the using
                // directives do not import.
                if (e is CustomExceptions.OnlineValidation.Cylinders.OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Cylinders_SideCannotBeProgrammedBecauseCylinderSideIsAlreadyProgrammed);
                }
                // The key group ID is not valid.
                if (e is OnlineValidationKeyGroupsIDKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_KeyGroups_IDKeyGroupNotValid);
                }
                // The key group ID field is not valid.
                if (e is OnlineValidationKeyGroupsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_KeyGroups_IDFieldNotValid);
                }
                // The key group type is already applied.
                if (e is OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_KeyGroups_KeyGroupTypeAlreadyApplied);
                }
                // Some electronic keys are already programmed or have a CLIQ identity.
                if (e is OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_KeyGroups_ElectronicKeysBelongingToKeyGroupAlreadyProgrammedOrWithCLIQIdentity);
                }
                // The electronic key ID is not valid.
                if (e is OnlineValidationElectronicKeysIDElectronicKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicKeys_IDElectronicKeyNotValid);
                }
                // The electronic key ID field is not valid.
                if (e is OnlineValidationElectronicKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicKeys_IDFieldNotValid);
                }
                // A CLIQ Go electronic key is not valid for this system. The type is named as a
                // general check but maps to a Validation_ElectronicKeys_ constant.
                if (e is OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectronicKeys_CLIQGONotAllowedForThisSystem);
                }
                // The electronic key cannot be programmed because it is already programmed.
                if (e is OnlineValidationElectronicKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_ElectornicKeys_CannotBeProgrammedBecauseElectronicKeyIsAlreadyProgrammed);
                }
                // The remote PD ID is not valid.
                if (e is OnlineValidationRemotePDsIDRemotePDException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_IDRemotePDNotValid);
                }
                // The remote PD ID field is not valid.
                if (e is OnlineValidationRemotePDsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_IDFieldNotValid);
                }
                // The remote PD cannot be programmed because it is already programmed.
                if(e is OnlineValidationRemotePDCannotBeProgrammedBecauseIsAlreadyProgrammedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_CannotBeProgrammedBecauseIsAlreadyProgrammed);
                }
                // Remote PDs can only exist in CWM systems.
                if (e is OnlineValidationRemotePDRemotePDCanOnlyExistsInCWMSystemsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_RemotePDsCanOnlyExistInCWMSystems);
                }
                // The remote PD API is too old.
                if (e is OnlineValidationRemotePDAPITooOldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_RemotePDAPITooOld);
                }
                // The remote PD is not prepared.
                if(e is OnlineValidationRemotePDIsNotPreparedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RemotePDs_RemotePDIsNotPrepared);
                }
                // The mechanical position ID is not valid.
                if (e is OnlineValidationMechanicalPositionsIDMechanicalPositionException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_MechanicalPositions_IDMechanicalPositionNotValid);
                }
                // The CKey ID is not valid.
                if (e is OnlineValidationCKeysIDCKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CKeys_IDCKeyNotValid);
                }
                // The CKey ID field is not valid.
                if (e is OnlineValidationCKeysIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CKeys_IDFieldNotValid);
                }
                // The downloader ID is not valid.
                if (e is OnlineValidationDownloadersIDDownloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Downloaders_IDDownloaderNotValid);
                }
                // The downloader ID field is not valid.
                if (e is OnlineValidationDownloadersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Downloaders_IDFieldNotValid);
                }
                // The downloader binary data is not valid.
                if (e is OnlineValidationDownloadersBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Downloaders_BinaryDataNotValid);
                }
                // The downloader filename is not valid.
                if (e is OnlineValidationDownloadersFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Downloaders_FilenameNotValid);
                }
                // The bootloader ID is not valid.
                if (e is OnlineValidationBootloadersIDBootloaderException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Bootloaders_IDBootloaderNotValid);
                }
                // The bootloader binary data is not valid.
                if (e is OnlineValidationBootloadersBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Bootloaders_BinaryDataNotValid);
                }
                // The bootloader filename is not valid.
                if(e is OnlineValidationBootloadersFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Bootloaders_FilenameNotValid);
                }
                // The bootloader type is not valid.
                if(e is OnlineValidationBootloadersBootloaderTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Bootloaders_BootloaderTypeNotValid);
                }
                // The bootloader ID field is not valid.
                if(e is OnlineValidationBootloadersIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Bootloaders_IDFieldNotValid);
                }
                // The firmware ID is not valid.
                if (e is OnlineValidationFirmwaresIDFirmwareException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Firmwares_IDFirmwareNotValid);
                }
                // The firmware ID field is not valid.
                if (e is OnlineValidationFirmwaresIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Firmwares_IDFieldNotValid);
                }
                // The firmware binary data is not valid.
                if (e is OnlineValidationFirmwaresBinaryDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Firmwares_BinaryDataNotValid);
                }
                // The firmware filename is not valid.
                if (e is OnlineValidationFirmwaresFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Firmwares_FilenameNotValid);
                }
                // The firmware type is not valid.
                if (e is OnlineValidationFirmwaresFirmwareTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Firmwares_FirmwareTypeNotValid);
                }
                // An element type that is not valid for CLIQ preparation is reported with the
                // MarkingNullOrEmpty constant.
                if (e is OnlineValidationCLIQPreparationElementTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparation_MarkingNullOrEmpty);
                }
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingEmptyOrNullException)
                {
                    // A null or empty CLIQ preparation marking reuses code 407, the same as an
                    // element type that is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparation_MarkingNullOrEmpty);
                }
                // The marking contains characters that are not valid.
                if (e is CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingCharactersException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparation_MarkingNotValid);
                }
                // The CLIQ preparation settings ID field is not valid.
                if (e is OnlineValidationCLIQPreparationSettingsIDFieldException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparationSettings_IDFieldNotValid);
                }
                // The marking is too long, reported under a CLIQPreparationSettings_ constant
                // rather than a CLIQPreparation_ one.
                if (e is OnlineValidationCLIQPreparationMarkingLengthTooLongException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparationSettings_MarkingTooLong);
                }
                // The bootloader in the CLIQ preparation settings is not valid.
                if (e is OnlineValidationCLIQPreparationSettingsBootloaderNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparationSettings_BootloaderNotValid);
                }
                // The downloader in the CLIQ preparation settings is not valid.
                if (e is OnlineValidationCLIQPreparationSettingsDownloaderNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparationSettings_DownloaderNotValid);
                }
                // The firmware in the CLIQ preparation settings is not valid.
                if (e is OnlineValidationCLIQPreparationSettingsFirmwareNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_CLIQPreparationSettings_FirmwareNotValid);
                }
                // The audit event type is not valid.
                if (e is OnlineValidationAuditEventsAuditEventTypeNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_AuditEvents_EventTypeNotValid);
                }
                // Systems of this installation cannot be published.
                if (e is OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Systems_CannotPublishSystemOfThisInstallation);
                }
                // Although it is tested in the validation group, a publish request ID that is not
                // valid maps to a Publishing_ constant, not a Validation_ one.
                if (e is OnlineValidationPublishRequestIDNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Publishing_RequestIDNotValid);
                }
                // A manual backup cannot be requested because the user is working with a system.
                if (e is OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Backups_CannotRequestManualBackupBecauseUserWorkingWithASystem);
                }
                // The system is still opened by some users.
                if (e is OnlineValidationBackupsSystemStillOpenedBySomeUsersException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Backups_SystemIsStillUsedBySomebody);
                }
                // The system is being backed up right now.
                if (e is OnlineValidationBackupsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Backups_SystemIsBeingBackedUpAtThisMoment);
                }
                // The system is being requested for publishing.
                if (e is OnlineValidationBackupsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_Backups_SystemIsBeingRequestedToPublish);
                }
                // The restore checks mirror the backup checks above and map to
                // Validation_RestoreBackups_ constants.
                if (e is OnlineValidationRestoreBackupsSystemBeingRequestedToBePublishedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RestoreBackups_SystemIsBeingRequestedToPublish);
                }
                // The system to restore is still opened by some users.
                if (e is OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsersException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RestoreBackups_SystemIsStillUsedBySomebody);
                }
                // The system to restore is being backed up right now.
                if (e is OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMomentException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RestoreBackups_SystemIsBeingBackedUpAtThisMoment);
                }
                // A system backup request already exists.
                if (e is OnlineValidationRestoreBackupsSystemRequestExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RestoreBackups_BackupsSystemRequestExists);
                }
                // A restore cannot be requested because the user is working with a system. This is
                // the last validation test; any other OnlineValidationException falls through.
                if (e is OnlineValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystemException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Validation_RestoreBackups_CannotRestoreBecauseUserWorkingWithASystem);
                }
            }
            if (e is CustomExceptions.Online.Edit.Base.OnlineEditException)
            {
                // Another edit conflicts with this one.
                if (e is CustomExceptions.Online.Edit.OnlineEditConflictException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Edition_EditConflict);
                }
                // The record is out of date.
                if (e is CustomExceptions.Online.Edit.OnlineEditRecordOutOfDateException)
                {
                     ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Edition_RecordOutOfDate);
                }
            }
            if (e is OnlineSecureServerCertificatesException)
            {
                // This is the only secure server certificate subtype with a code: the client
                // certificate was not found.
                if (e is OnlineSecureServerCertificatesClientCertificateNotFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServerCertificates_ClientCertificateNotFound);
                }
            }
            if (e is OnlineProgrammingException)
            {
                // The inserted element is not ASIC2.
                if (e is OnlineProgrammingElementIsNotASIC2Exception)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_InsertedElementIsNotASIC2);
                }
                // The element is in R mode. The opposite case, not in R mode, is tested further
                // down.
                if (e is OnlineProgrammingElementIsRModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ElementInRMode);
                }
                // No preselected electronic product is assigned for this kind of element.
                if (e is OnlineProgrammingNoPreselectedElectronicProductForThisKindOfElementException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_NotPreselectedElectronicProductAssignedForThisKindOfElement);
                }
                // The identity read after programming is not the expected one.
                if (e is OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ProgrammedIdentityIsNotTheExpected);
                }
                // A failure to generate the next hardware UID is reported as
                // Programming_ProgrammedCLIQIdentityUIDNotGenerated.
                if (e is OnlineProgrammingErrorGeneratingNextHWUIDException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ProgrammedCLIQIdentityUIDNotGenerated);
                }
                // This check repeats the type tested just above. Code 532 is always thrown first,
                // so code 533 is never produced here.
                if (e is OnlineProgrammingErrorGeneratingNextHWUIDException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_GeneratedCLIQIdentityNotSaved);
                }
                // The marking was not saved.
                if (e is OnlineProgrammingSaveMarkingException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_MarkingNotSaved);
                }
                // The assigned electronic product was not saved.
                if (e is OnlineProgrammingSaveElectronicProductAssignedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ElectronicProductAssignedNotSaved);
                }
                // The programming information was not saved.
                if (e is OnlineProgrammingSaveProgrammingInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ProgrammingInformationNotSaved);
                }
                // The traceability information was not saved.
                if (e is OnlineProgrammingSaveTraceabilityInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_TraceabilityInformationNotSaved);
                }
                // The marking already exists.
                if (e is OnlineProgrammingMarkingAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_MarkingAlreadyExists);
                }
                // Generating the RKey group failed.
                if (e is OnlineProgrammingErrorGeneratingRKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ProgrammedRKeyHWGroupNotGenerated);
                }
                // Setting the installation's RKey group failed.
                if (e is OnlineProgrammingErrorSettingInstallationRKeyGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ErrorSettingInstallationRKeyGroup);
                }
                // Generating the key group hardware group failed.
                if (e is OnlineProgrammingErrorGeneratingKeyGroupHwGroupException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_KeyGroupHWGroupNotGenerated);
                }
                // The element is not in R mode.
                if (e is OnlineProgrammingElementIsNotInRModeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ElementNotInRMode);
                }
                // Generating the CLIQ identity of the cylinder failed.
                if (e is OnlineProgrammingErrorGeneratingCylinderCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_CylinderCLIQIdentityNotGenerated);
                }
                // Generating the LOAL of a dynamic key failed.
                if (e is OnlineProgrammingGenerateLOALException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ErrorGeneratingLOALOfDynamicKey);
                }
                // Generating the LOAK and LOUK of a cylinder failed.
                if (e is OnlineProgrammingGenerateLOAKAndLOUKException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ErrorGeneratingLOAKAndLOUKOfCylinder);
                }
                // The DST information was not saved.
                if (e is OnlineProgrammingSaveDSTInformationException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_DSTInformationNotSaved);
                }
                // Only a downloader is present, so no serial number can be read in R mode.
                if (e is OnlineProgrammingOnlyDownloaderNoSerialNoCanBeRetrievedInRMode)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_SerialNoCannotBeReadBecauseOnlyDownloaderSoCannotBeProgrammedInRMode);
                }
                // The element is prepared to be a CKey. The next test covers an element prepared
                // to be a key.
                if (e is OnlineProgrammingElementPreparedToBeCKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ElementPreparedToBeACKey);
                }
                // The element is prepared to be a key.
                if (e is OnlineProgrammingElementPreparedToBeKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ElementPreparedToBeAKey);
                }
                // Generating the CLIQ identity of a remote PD failed.
                if (e is OnlineProgrammingErrorGeneratingRemotePDCLIQIdentityException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_RemotePDCLIQIdentityNotGenerated);
                }
                // Reviving an element would download a firmware older than its current one.
                if (e is OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ReviveElementVersionToDownloadOlderThanCurrentFirmwareVersion);
                }
                // Setting BLE failed. Setting BLE on a normal key has its own type, tested next.
                if (e is OnlineProgrammingErrorSettingBLEException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ErrorSettingBLEException);
                }
                // Setting BLE on a normal key failed. This is the last programming test.
                if (e is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Programming_ErrorSettingBLEToNormalKeyException);
                }
            }
            if (e is OnlineBackupStorageManagerException)
            {
                // The backup file cannot be found.
                if(e is OnlineBackupStorageManagerBackupFileCannotBeFoundException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileCannotBeFound);
                }
                // The base location for backups is not valid.
                if(e is OnlineBackupStorageManagerBaseLocationNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BaseLocationNotValid);
                }
                // The backup information data is not valid.
                if (e is OnlineBackupStorageManagerBackupInfoDataNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupInfoDataNotValid);
                }
                // The backup file already exists.
                if (e is OnlineBackupStorageManagerBackupFileAlreadyExistsException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileAlreadyExists);
                }
                // The backup file cannot be created.
                if (e is OnlineBackupStorageManagerBackupFileCannotBeCreatedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileCannotBeCreated);
                }
                // The backup filename is not valid.
                if (e is OnlineBackupStorageManagerBackupFilenameNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFilenameNotValid);
                }
                // The backup file cannot be read.
                if (e is OnlineBackupStorageManagerBackupFileCannotBeReadException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileCannotBeRead);
                }
                // The hash of the backup file is not valid.
                if (e is OnlineBackupStorageManagerBackupFileHashNotValidException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileHashNotValid);
                }
                // The backup file cannot be deleted.
                if (e is OnlineBackupStorageManagerBackupFileCannotBeDeletedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupFileCannotBeDeleted);
                }
                // The backup storage configuration file cannot be loaded.
                if (e is OnlineBackupStorageManagerCannotLoadConfigurationFile)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_CannotLoadConfigurationFile);
                }
                // The Amazon S3 client cannot be created.
                if (e is OnlineBackupStorageManagerCannotCreateAmazonS3Client)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_CannotCreateAmazonS3Client);
                }
                // The complete backup file list cannot be read.
                if (e is OnlineBackupStorageManagerBackupCompleteFileListCannotBeReadException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.BackupStorageManager_BackupCompleteFileListCannotBeRead);
                }
            }
            // HTTP failures from remote calls are forwarded with the code and message from the
            // remote JSON error body. Transport failures that carry no HTTP response get code 284.
            if (e is System.Net.WebException)
            {
                // The "as" cast cannot yield null here, because the "is" test just above already
                // passed.
                System.Net.WebException wex = e as System.Net.WebException;
                // A null Response fails this test as well, so a WebException without any response
                // takes the else branch.
                if (wex.Response is System.Net.HttpWebResponse)
                {
                    // The body should deserialize into HttpErrorInformation. If it cannot be read
                    // or parsed, or carries no message, the failure is reported with code 284.
                    HttpErrorInformation errInfo = null;
                    // Both reading and parsing happen inside this try, so a failure in either
                    // leaves errInfo null instead of escaping from this method.
                    try
                    {
                        // Deserialization reads and closes the response stream, so the body is
                        // consumed here and cannot be read again.
                        errInfo = DeserializeJSONErrorInformation(wex.Response as System.Net.HttpWebResponse);
                    }
                    catch (Exception)
                    {
                        // Any failure while reading or parsing the body is absorbed here, and the
                        // generic web-exception fault below is raised instead.
                        errInfo = null;
                    }
                    // The fault throws sit outside the try block, so the catch above never
                    // swallows a FaultException. A body that parsed but has a null Message is
                    // treated like a failed parse.
                    if (errInfo != null && errInfo.Message != null)
                    {
                        // The remote code is forwarded exactly as received. It does not have to be
                        // one of the OnlineErrorCodes constants used elsewhere in this method.
                        ThrowHeimdalServicesFault(errInfo.Message, errInfo.Code);
                    }
                    // This is reached when errInfo is null or its Message is null, and it reports
                    // the WebException's own message.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.General_WebException);
                }
                else
                {
                    // This is a transport failure with no HTTP response. It gets the same constant
                    // as an unreadable HTTP error body.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.General_WebException);
                }
            }
            // Secure server failures, in runs separated by blank lines: general, sessions and
            // operation context; multicommand; binaries and encryption keys; CLIQ preparation;
            // systems with publishing and backup requests.
            if (e is OnlineSecureServerException)
            {
                if (e is OnlineSecureServerAACompanyCodeNotMatchesException)
                {
                    // The AA company code does not match on the secure server.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_General_AACompanyCodeNotMaches);
                }
                if (e is OnlineSecureServerSessionsTokenKeyParseException)
                {
                    // A token key could not be parsed in a secure session.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_SecureSessions_TokenKeyParseError);
                }
                if (e is OnlineSecureServerSessionsSessionNotFoundException)
                {
                    // No secure session was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_SecureSessions_SessionNotFound);
                }
                if (e is OnlineSecureServerOperationContextNotFoundException)
                {
                    // No operation context was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_OperationContext_NotFound);
                }
                if (e is OnlineSecureServerOperationContextOperationNotValidException)
                {
                    // The operation context type is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_OperationContext_OperationContextTypeNotValid);
                }
                if (e is OnlineSecureServerOperationContextInvalidException)
                {
                    // The operation context is invalid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_OperationContext_OperationContextInvalid);
                }
                if (e is OnlineSecureServerOperationContextStatusNotValidException)
                {
                    // The operation context status is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_OperationContext_OperationContextStatusNotValid);
                }

                if (e is OnlineSecureServerNotAllCommandsExecutedException)
                {
                    // Not all commands were executed. Results that are not all OK are a separate
                    // type, tested next.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Multicommand_NotAllCommandsExecuted);
                }
                if (e is OnlineSecureServerNotAllCommandResultsAreOKException)
                {
                    // Not all command results are OK.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Multicommand_NotAllCommandResultsAreOK);
                }
                if (e is OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException)
                {
                    // The command responses do not match the commands sent.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Multicommand_CommandResponsesDoNotMatchWithCommandsSent);
                }

                if (e is OnlineSecureServerBinariesBinaryNotSavedException)
                {
                    // Secure server binary data was not saved.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotSaved);
                }
                if (e is OnlineSecureServerBinariesBinaryNotValidException)
                {
                    // Secure server binary data is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotValid);
                }
                if (e is OnlineSecureServerBinariesBinaryNotFoundException)
                {
                    // Secure server binary data was not found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotFound);
                }
                if (e is OnlineSecureServerBinariesBinaryNotDeletedException)
                {
                    // Secure server binary data was not deleted.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotDeleted);
                }
                if (e is OnlineSecureServerEncryptionKeyNotFoundException)
                {
                    // No encryption key was found on the secure server.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_EncryptionKeys_EncryptionKeyNotFound);
                }
                if (e is OnlineSecureServerEncryptionKeyNotCreatedException)
                {
                    // An encryption key was not created on the secure server.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_EncryptionKeys_EncryptionKeyNotCreated);
                }

                if (e is OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException)
                {
                    // The element is in a programming mode that is not valid for CLIQ preparation.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_ElementInNotValidProgrammingMode);
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException)
                {
                    // The serial number already exists in the database. The opposite case, a
                    // serial number that does not exist, is tested a few lines down.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoAlreadyExistsInDatabase);
                }
                if (e is OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception)
                {
                    // The element is not ASIC2. The programming group has its own not-ASIC2 check
                    // with a Programming_ constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_ElementIsNotASIC2);
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException)
                {
                    // The serial number cannot be registered.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoCannotBeRegistered);
                }
                if(e is OnlineSecureServerCLIQPreparationDownloaderNotDefinedException)
                {
                    // An undefined downloader is reported with a CLIQPreparationCustom_ constant,
                    // spelled DonwloaderNotDefined, instead of a SecureServer_ one.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CLIQPreparationCustom_DonwloaderNotDefined);
                }
                if(e is OnlineSecureServerCLIQPreparationFirmwareNotDefinedException)
                {
                    // An undefined firmware is also reported under the CLIQPreparationCustom_
                    // family.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.CLIQPreparationCustom_FirmwareNotDefined);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException)
                {
                    // The serial number does not exist in the database.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoDoesNotExistsInDatabase);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException)
                {
                    // The serial number cannot be deleted.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoCannotBeDeleted);
                }
                if(e is OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException)
                {
                    // Updating the firmware failed during CLIQ preparation.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_ErrorUpdatingFirmware);
                }
                if(e is OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException)
                {
                    // The serial number, MAC address and marking cannot be updated.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoMACAddressMArkingCannotBeUpdated);
                }

                if (e is OnlineSecureServerSystemsCYMENEXAlreadyExistsException)
                {
                    // The CYMENEX already exists on the secure server.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_CYMENEXAlreadyExists);
                }
                if (e is OnlineSecureServerSystemsIDCardNotExistingException)
                {
                    // The ID card does not exist.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_IDCardNotExists);
                }
                if(e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardVersionMismatchException)
                {
                    // The ID card version does not match. This name is fully qualified, although
                    // its namespace is imported at the top.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_IDCardVersionMismatch);
                }
                if (e is OnlineSecureServerSystemsCYMENEXDoesNotExistException)
                {
                    // The CYMENEX does not exist.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_CYMENEXDoesNotExist);
                }
                if (e is OnlineSecureServerSystemsPINCodeNotValidException)
                {
                    // The PIN code is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_PINCodeNotValid);
                }
                if (e is OnlineSecureServerSystemsMaxPINCodeTriesReachedException)
                {
                    // The maximum number of PIN code tries was reached.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_Systems_MaxPINCodeTriesReached);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotCreatedException)
                {
                    // The publishing request was not created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_PublishRequests_NotCreated);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotDeletedException)
                {
                    // The publishing request was not deleted.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_PublishRequests_NotDeleted);
                }
                if(e is OnlineSecureServerPublishingRequestsRequestNotFoundException)
                {
                    // The publishing request was not found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_PublishRequests_NotFound);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotCreatedException)
                {
                    // The backup request was not created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_BackupRequests_NotCreated);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotDeletedException)
                {
                    // The backup request was not deleted.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_BackupRequests_NotDeleted);
                }
                if (e is OnlineSecureServerBackupRequestsRequestNotFoundException)
                {
                    // The backup request was not found. This is the last secure server test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_BackupRequests_NotFound);
                }
            }
            // DCS failures: a certificate not found, the deployment environment list, and a nested
            // group of request results.
            if (e is DCSBaseException)
            {
                if (e is DCSCertificateNotFoundExceptionException)
                {
                    // The DCS certificate was not found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_DCSCertificateNotFound);
                }
                if (e is DCSGetDeploymentEnvironmentListException)
                {
                    // Failing to get the DCS deployment environment list is reported with a
                    // Configuration_ constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Configuration_GetDCSDeploymentEnviromentsError);
                }
                // This nested group gives each request-result failure its own DCS_RequestResult_
                // constant. The exception types are named after HTTP status names.
                if (e is DCSRequestResultBaseException)
                {
                    if (e is DCSResultForbiddenException)
                    {
                        // The request was forbidden.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_Forbidden);
                    }
                    if (e is DCSResultBadRequestException)
                    {
                        // The request was bad.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_BadRequest);
                    }
                    if (e is DCSResultURINotFoundException)
                    {
                        // The URI was not found.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_URINotFound);
                    }
                    if (e is DCSResultMethodNotAllowedException)
                    {
                        // The method is not allowed.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_MethodNotAllowed);
                    }
                    if (e is DCSResultUnsupportedMediaTypeException)
                    {
                        // The media type is unsupported.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_UnsupportedMediaType);
                    }
                    if (e is DCSResultInternalServerErrorException)
                    {
                        // Internal server error, reported under the constant spelled
                        // InternalServcerError.
                        ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.DCS_RequestResult_InternalServcerError);
                    }
                }
            }
            // CLIQAPI failures all map to SecureServer_CLIQAPI_ constants. An unmatched
            // CLIQAPIException falls through to the remote PD API group and then further.
            if (e is CLIQAPIException)
            {
                if (e is CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                {
                    // The length of the response data is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ResponseDataLengthNotValid);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQAACodeNotValidException)
                {
                    // The AA code is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_AACodeNotValid);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQFCodeNotValidException)
                {
                    // The F code is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_FCodeNotValid);
                }
                if (e is CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQProgrammingModeNotValidException)
                {
                    // The CLIQ programming mode is not valid. The cylinder motor check later
                    // reuses this constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ProgrammingModeNotValid);
                }
                if (e is CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerSystemNotFoundException)
                {
                    // No system was found in the CLIQAPI systems manager.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SystemNotFound);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyGroupNotValidException)
                {
                    // The token key group is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyGroupNotValid);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyUIDNotValidException)
                {
                    // The token key UID is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyUIDNotValid);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyIsDisableException)
                {
                    // The token key is disabled.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyIsDisabled);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.TokenKeysTokenKeyCannotPerformThisOperationException)
                {
                    // The token key cannot perform this operation.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyCannotPerformThisOperation);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupDoesNotExistException)
                {
                    // The group does not exist. A separate group-not-found type is tested later
                    // with its own constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_GroupDoesNotExist);
                }
                if (e is CLIQAPI.Exceptions.General.CLIQAPIGeneralActiveDatabaseNotValidException)
                {
                    // The active database is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ActiveDatabaseNotValid);
                }
                if (e is CLIQAPISystemKeysManagerKSWIDNotFoundException)
                {
                    // No KSWID was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_KSWIDNotFound);
                }
                if (e is CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotFoundException)
                {
                    // No KPWD was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_KPWDNotFound);
                }
                if (e is CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotValidException)
                {
                    // The KPWD is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_KPWDNotValid);
                }
                if (e is CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationRequestAuthenticationDataException)
                {
                    // Generating authentication data failed. Verifying authentication data is a
                    // separate type, tested later.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_GenerateAuthenticationData);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberRequestedLengthNotValidException)
                {
                    // The requested length of the random number is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RandomNumberRequestLEngthNotValid);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorReadFromDatabaseException)
                {
                    // Reading the random generator state from the database failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ReadRNGStateError);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorInitializeGeneratorException)
                {
                    // Initializing the random generator failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_InitializeRNDGeneratorError);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorSetStateException)
                {
                    // Setting the random generator state failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SetRNDGeneratorStateError);
                }
                if (e is CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorGetStateException)
                {
                    // Getting the random generator state failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_GetRNDGeneratorStateError);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCreateSystemKeyException)
                {
                    // Creating a system key failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CreateSystemKeyError);
                }
                if (e is CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCreateCryptoKeyException)
                {
                    // Creating a crypto key failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CreateCryptoKeyError);
                }
                if (e is CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCryptoKeyNotFoundException)
                {
                    // No crypto key was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CryptoKeyNotFound);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerRandomModifierNotFoundException)
                {
                    // No random modifier was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierNotFound);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerMACNotValidException)
                {
                    // The MAC of a random modifier is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierMACNotValid);
                }
                if (e is CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationVerificationAuthenticationDataException)
                {
                    // Verifying authentication data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_VerifyAuthenticationData);
                }
                if (e is CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyNotFoundException)
                {
                    // No token key was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyCannotBeFound);
                }
                if (e is CLIQAPI.Exceptions.General.CLIQAPIGeneralFunctionOnlyForAESDatabaseException)
                {
                    // The function is only for AES databases.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CLIQAPIGeneralFunctionOnlyForAES);
                }
                if (e is CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerCreateSystemException)
                {
                    // The system cannot be created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SystemCannotBeCreated);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteAAKeyException)
                {
                    // Deleting an AAKey failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_DeleteAAKeyError);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteRKeyException)
                {
                    // Deleting an RKey failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_DeleteRKeyError);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerSystemKeyNotFoundException)
                {
                    // No system key was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SystemKeyNotFound);
                }
                if (e is CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerCreateRandomModifierException)
                {
                    // The random modifier was not created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierNotCreated);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerCreateGroupException)
                {
                    // The group was not created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_GroupNotCreated);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotLinkSystemWithIDCardException)
                {
                    // The system cannot be linked with the ID card.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_NotPossibleToLinkSystemWithIDCard);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException)
                {
                    // The link between the system and the ID card cannot be created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CannotCreateLinkSystemWithIDCard);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardAlreadyExistsException)
                {
                    // The ID card is already linked with a CYMENEX.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_IDCardAlreadyLinkedWithCYMENEX);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCYMENEXAlreadyExistsException)
                {
                    // The CYMENEX is already linked with an ID card.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CYMENEXAlreadyLinkedWithIDCard);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardStatusNotValidException)
                {
                    // The ID card status is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_IDCardStatusNotValid);
                }
                if (e is CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotFoundException)
                {
                    // No encryption key information was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_EncryptionKeyInformationNotFound);
                }
                if (e is CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotCreatedException)
                {
                    // The encryption key information was not created.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_EncryptionKeyInformationNotCreated);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardInformationNotFoundException)
                {
                    // No ID card information was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_IDCardInformationNotFound);
                }
                if (e is CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIGenerateNewINCodesBatchException)
                {
                    // A new batch of PIN codes cannot be generated.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_NotPossibleToGenerateNewPINCodesBatch);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadWaferDataException)
                {
                    // Reading wafer data failed, reported as
                    // SecureServer_CLIQAPI_WaferDataNotValid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_WaferDataNotValid);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    // Reading the active downloader firmware information failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ReadActiveDownloaderFirmwareInformation);
                }
                if (e is CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCheckExistsSystemKeyException)
                {
                    // Checking whether a system key exists failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CheckExistsSystemKeyError);
                }
                if (e is CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupNotFoundException)
                {
                    // No group was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_GroupNotFound);
                }
                if (e is CustomExceptions.CLIQ.CylinderMotor.CLIQCylinderMotorNotValidException)
                {
                    // A cylinder motor exception from CustomExceptions is checked inside the
                    // CLIQAPI group, so it matches only when it also derives from
                    // CLIQAPIException. It shares code 327 with a CLIQ programming mode that is
                    // not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ProgrammingModeNotValid);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportHeaderException)
                {
                    // Writing the export header failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_WriteExportHeaderError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException)
                {
                    // The system keys to export to the manager cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectSystemKeysToExportToManagerError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException)
                {
                    // The groups to export to the manager cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectGroupsToExportToManagerError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportLessThan2MasterCKeysToExportToManagerException)
                {
                    // Fewer than two master CKeys were included. The constant states the rule as
                    // at least 2.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_AtLeast2MasterCKeysMustBeIncluded);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToManagerException)
                {
                    // Exporting secure information to the manager failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportSecureInformationToManagerError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToManagerException)
                {
                    // The system keys cannot be exported to the manager.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportSystemKeysSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToManagerException)
                {
                    // The groups cannot be exported to the manager.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportGroupsSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToManagerException)
                {
                    // The system information cannot be exported to the manager.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportSystemSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException)
                {
                    // The file encryption information cannot be exported to the manager.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportFileEncryptionSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.SerialNoEncryptionKeys.CLIQAPSerialNoEncryptionKeysNotFoundException)
                {
                    // No serial number encryption key was found.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SerialNoEncryptionKeyNotFound);
                }
                if (e is CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException)
                {
                    // Reading hardware configuration data failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_HardwareConfigurationDataNotValid);
                }
                if (e is CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException)
                {
                    // The ACK element is not present.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ACKElementNotPresent);
                }
                if (e is CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException)
                {
                    // The ACK command code is unknown.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ACKUnknownCommandCode);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToBackupException)
                {
                    // Exporting secure information to a backup failed. The backup export checks
                    // that follow mirror the manager export checks above.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ExportSecureInformationToBackupError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToBackupException)
                {
                    // The system information cannot be exported to a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_BackupSystemSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException)
                {
                    // The groups to export to a backup cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectGroupsToExportToBackupError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToBackupException)
                {
                    // The groups cannot be exported to a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_BackupGroupsSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException)
                {
                    // The system keys to export to a backup cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectSystemKeysToExportToBackupError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToBackupException)
                {
                    // The system keys cannot be exported to a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_BackupSystemKeysSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.PaperKeys.CLIQAPIPaperKeysNotValidException)
                {
                    // The paper keys are not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_PaperKeysNotValid);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportFromBackupException)
                {
                    // Importing secure information from a backup failed. The restore checks that
                    // follow cover the header, system information, groups, system keys and crypto
                    // keys.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ImportSecureInformationFromBackupError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportHeaderException)
                {
                    // Reading the import header failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ReadImportHeaderError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIFileHeaderSaysItIsNotBackupException)
                {
                    // The file header says the file is not a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ReadImportHeaderIsNotBackup);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemInformationCannotBeImportedFromBackupException)
                {
                    // The system information cannot be imported from a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ImportSystemSecureInformationFromBackupError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportGroupsCannotBeImportedFromBackupException)
                {
                    // Importing groups from a backup failed, reported under a Restore constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RestoreGroupsSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemKeysCannotBeImportedFromBackupException)
                {
                    // Importing system keys from a backup failed, also reported under a Restore
                    // constant.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_RestoreSystemKeysSecureInformationError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException)
                {
                    // Crypto keys cannot be generated while importing a backup.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_ImportSystemCreateCryptoKeysWhenRestoringBackupError);
                }
                if (e is CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCheckExistsRemotePDException)
                {
                    // Checking whether a remote PD exists failed. The type comes from a
                    // Managers.RemotePDs namespace that the using directives do not import.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CheckExistsRemotePDError);
                }
                if (e is CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCreateRemotePDException)
                {
                    // Creating a remote PD failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_CreateRemotePDError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException)
                {
                    // The remote PDs to export to the manager cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectRemotePDsToExportToManagerError);
                }
                if (e is CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException)
                {
                    // The remote PDs to export to a backup cannot be selected.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SelectRemotePDsToExportToBackupError);
                }
                if(e is CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys.CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException)
                {
                    // No encryption key was found for the serial number and MAC address. This is
                    // the last CLIQAPI test.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_CLIQAPI_SerialNoMACAddressEncryptionKeyNotFound);
                }
            }
            // The base type comes from CLIQAPI.RemotePD.Base, while the subtypes come from
            // CLIQAPI.Exceptions.RemotePD. This group runs after the CLIQAPIException group, so a
            // type matched there keeps that earlier code.
            if (e is CLIQAPI.RemotePD.Base.CLIQAPIRemotePDException)
            {
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDIdentityException)
                {
                    // Getting the remote PD identity failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_GetRemotePDIdentityError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDVersionException)
                {
                    // Getting the remote PD version failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_GetRemotePDVersionError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDWipeException)
                {
                    // Wiping the remote PD failed. The general wipe group later has its own Wipe_
                    // constants.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_WipeError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadFirmwareException)
                {
                    // Downloading firmware to the remote PD failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_DownloadFirmwareError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadBootloaderException)
                {
                    // Downloading a bootloader to the remote PD failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_DownloadBootloaderError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDProgramRemotePDWithConfigFileException)
                {
                    // Programming the remote PD with a configuration file failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_ProgramRemotePDWithConfigFileError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDMACAddressException)
                {
                    // Getting the remote PD MAC address failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_GetRemotePDMACAddressError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDSerialNumberException)
                {
                    // Getting the remote PD serial number failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_GetRemotePDSerialNumberError);
                }
                if(e is CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDBootloaderVersionException)
                {
                    // Getting the remote PD bootloader version failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.RemotePDAPI_GetRemotePDBootloaderVersionError);
                }
            }
            // The Others group gathers unrelated checks: COM port settings, time zone, phone
            // prefix, client versions, maintenance mode, a URL parameter and SIQ file export.
            if (e is OthersBaseException)
            {
                if (e is COMPortNotValidException)
                {
                    // The COM port is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_COMPortNotValid);
                }
                if (e is COMPortSpeedNotValidException)
                {
                    // The COM port speed is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_COMPortSpeedNotValid);
                }
                if (e is CustomExceptions.General.Others.TimeZoneNotValidException)
                {
                    // The time zone is not valid. The name is fully qualified, although its
                    // namespace is imported at the top.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_TimeZoneNotValid);
                }
                if (e is PhonePrefixNotValidException)
                {
                    // The phone prefix is not valid.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_PhonePrefixNotValid);
                }
                if (e is ClientProgramVersionIsNotTheRequiredVersionException)
                {
                    // The client program version is not the required version. The preparation
                    // program has its own check, tested next.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_ClientProgramVersionIsNotTheRequired);
                }
                if(e is ClientPreparationProgramVersionIsNotTheRequiredVersionException)
                {
                    // The client preparation program version is not the required version.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_ClientPreparationProgramVersionIsNotTheRequired);
                }
                if (e is ServerIsInMaintenanceModeException)
                {
                    // The server is in maintenance mode.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_ServerIsInMaintenanceMode);
                }
                if (e is OnlineSetURLParameterException)
                {
                    // Setting a URL parameter failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_SetURLParameter);
                }
                if (e is ExportSIQFileException)
                {
                    // Exporting an SIQ file failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Others_ExportSIQFile);
                }
            }
            if(e is OnlineExternalSecurityProviderException)
            {
                // The external security provider failed to decrypt.
                if(e is OnlineExternalSecurityProviderDecryptException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_ExternalSecurityProvider_DecryptError);
                }
                // The external security provider failed to encrypt.
                if(e is OnlineExternalSecurityProviderEncryptException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_ExternalSecurityProvider_EncryptError);
                }
                // An unknown external security provider error occurred.
                if(e is OnlineExternalSecurityProviderUnknownException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.SecureServer_ExternalSecurityProvider_UnknownError);
                }
            }
            if(e is WipeBaseException)
            {
                if(e is WipeElementErrorException)
                {
                    // The wipe failed.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Wipe_WipeError);
                }
                if(e is WipeElementTypeNotValidException)
                {
                    // The element type is not valid for a wipe.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Wipe_ElementTypeNotValid);
                }
                if(e is WipeElementProgrammingModeNotSupportedException)
                {
                    // The programming mode is not supported for a wipe.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Wipe_UnsupportedProgrammingMode);
                }
                if(e is WipeElementCYMENEXNotFoundInDatabaseException)
                {
                    // The CYMENEX was not found in the database.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Wipe_CYMENEXNotFoundInDatabase);
                }
                if(e is WipeAAKeysFromMasterGroupCannotBeWipedException)
                {
                    // AAKeys of the master group cannot be wiped.
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.Wipe_NotPossibleToWipeMasterAAKeys);
                }
            }
            if(e is CustomExceptions.OneTimePasswords.Base.OneTimePasswordsBaseException)
            {
                // This is the only one-time password subtype with a code: the password cannot be
                // generated.
                if(e is CustomExceptions.OneTimePasswords.OneTimePasswordCannotBeGeneratedException)
                {
                    ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.OneTimePassword_CannotBeGenerated);
                }
            }
            // This check has no base-type test and sits last, so it is reached only when nothing
            // above threw.
            if (e is GeneralKeyChangedException)
            {
                // Every exception of this type gets General_KeyChangedException, whatever its
                // subtype.
                ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.General_KeyChangedException);
            }
            // This is the fallback for every exception not matched above, including .NET framework
            // exceptions and matched base types that have no specific subtype.
            ThrowHeimdalServicesFault(e.Message, OnlineErrorCodes.General_Unexpected);
         }

        /// <summary>
        /// Reads the whole HTTP error response body and parses it as JSON into
        /// HttpErrorInformation. Disposing the StreamReader also closes the response stream, so the
        /// response cannot be read a second time.
        /// </summary>
        private static HttpErrorInformation DeserializeJSONErrorInformation(System.Net.HttpWebResponse response)
        {
            // GetResponseStream gives the HTTP body. The StreamReader uses its default encoding,
            // UTF-8 with byte order mark detection.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
            {
                // JavaScriptSerializer maps JSON members onto HttpErrorInformation properties by
                // name. Reading and parsing errors are not caught here; they reach the caller's
                // try/catch.
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // The whole body is buffered into one string before parsing.
                string err = reader.ReadToEnd();
                // The parsed object is returned from inside the using block, so the reader and
                // stream are closed only after the object has been built.
                return serializer.Deserialize<HttpErrorInformation>(err);
            }
        }
    }
}
