/*
 * Converts exceptions raised by the online service into either a numeric error code or a thrown
 * WCF web fault. The int overload of ThrowHttpFault runs the exception through an ordered chain of
 * type tests, grouped by family: secure server, validation, programming, authentication, CLIQ API,
 * database, external security provider, publishing, backup and wipe. Most matches return an
 * OnlineErrorCodes constant. The session and operation-context errors, and any unmatched non-null
 * exception, instead go to the three-argument overload, which throws a WebFaultException carrying
 * HttpErrorInformation. Neither method keeps state of its own, so calls can happen in any order.
 */
using CLIQAPI.Exceptions.ACKs;
using CLIQAPI.Exceptions.Authentication;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.Encryption;
using CLIQAPI.Exceptions.Firmware.Diagnostics;
using CLIQAPI.Exceptions.Firmware.Encryption;
using CLIQAPI.Exceptions.General;
using CLIQAPI.Exceptions.IDCards;
using CLIQAPI.Exceptions.ImportExport;
using CLIQAPI.Exceptions.Managers.CryptoKeys;
using CLIQAPI.Exceptions.Managers.Groups;
using CLIQAPI.Exceptions.Managers.RandomModifiers;
using CLIQAPI.Exceptions.Managers.RemotePDs;
using CLIQAPI.Exceptions.Managers.Software;
using CLIQAPI.Exceptions.Managers.Systems;
using CLIQAPI.Exceptions.Managers.SystemKeys;
using CLIQAPI.Exceptions.PaperKeys;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Exceptions.RandomNumberGenerator;
using CLIQAPI.Exceptions.SerialNoEncryptionKeys;
using CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys;
using CLIQAPI.Exceptions.TokenKeys;
using CustomExceptions.Entities.AuditEvents;
using CustomExceptions.Entities.Cylinders;
using CustomExceptions.Entities.KeyGroups;
using CustomExceptions.General.Others;
using CustomExceptions.Online.Authentication;
using CustomExceptions.Online.ExternalSecurityProviders;
using CustomExceptions.Online.InstallationAuthorization;
using CustomExceptions.Online.PINCode;
using CustomExceptions.Online.Programming;
using CustomExceptions.Online.SecureServer.Backups;
using CustomExceptions.Online.SecureServer.Binaries;
using CustomExceptions.Online.SecureServer.CLIQPreparation;
using CustomExceptions.Online.SecureServer.General;
using CustomExceptions.Online.SecureServer.Multicommand;
using CustomExceptions.Online.SecureServer.OperationContext;
using CustomExceptions.Online.SecureServer.PublishingRequests;
using CustomExceptions.Online.SecureServer.SecureServerSessions;
using CustomExceptions.Online.SecureServer.Systems;
using CustomExceptions.Online.SecureServer.EncryptionKeys;
using CustomExceptions.Online.Validation.Backups;
using CustomExceptions.Online.Validation.Publishing;
using CustomExceptions.Online.Validation.RemotePDs;
using CustomExceptions.Online.Validation.Systems;
using CustomExceptions.Online.Validation.Users;
using CustomExceptions.Online.Validation.General;
using CustomExceptions.Online.Wipe;
using DatabaseManager.Exceptions.Base;
using OnlineSOs.FaultsAndErrors;
using System.Net;
using System.ServiceModel.Web;

namespace OnlineErrorManager
{
    /// <summary>
    /// Has no fields and only static methods, so nothing persists between calls. The two overloads
    /// share the name ThrowHttpFault and differ only by their parameters: one takes a code, a
    /// message and a status, and the other takes a System.Exception.
    /// </summary>
    public class HttpFaultGenerator
    {
        /// <summary>
        /// Always throws and never returns normally. The error code and message are wrapped in
        /// HttpErrorInformation as the fault detail, and httpStatusCode becomes the response
        /// status.
        /// </summary>
        public static void ThrowHttpFault(int errorCode, string errorMessage, HttpStatusCode httpStatusCode)
        {
            // The detail object is built before the throw, so a failure inside the
            // HttpErrorInformation constructor would surface as that failure and not as the web
            // fault. When this exception leaves a WCF web operation, the host writes
            // httpStatusCode as the response status and serializes the detail into the body.
            throw new WebFaultException<HttpErrorInformation>(
                new HttpErrorInformation(errorCode, errorMessage),
                httpStatusCode);
        }

        /// <summary>
        /// Maps an exception to a numeric error code. The first matching "is" test wins, so a
        /// subclass must be tested before any base type that would also match it. Session and
        /// operation-context errors, and anything unmatched, are thrown as a WebFaultException
        /// rather than returned, so callers get an int only for mapped errors.
        /// </summary>
        public static int ThrowHttpFault(System.Exception e)
        {
            //Secure Server Exceptions
            if (e is CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException)
            {
                // Sits inside the secure-server block, so it only matches an exception that also
                // passed the OnlineSecureServerException test above. Unlike the session checks
                // that follow, a company-code mismatch yields a returned code and not a thrown
                // fault.
                if (e is OnlineSecureServerAACompanyCodeNotMatchesException)
                {
                    // Returning here ends the method, so no later test in any group is evaluated
                    // for this exception, even one that would also match it.
                    return OnlineErrorCodes.SecureServer_General_AACompanyCodeNotMaches;
                }
                // If this test fails, control moves on to the session-not-found test. If it
                // passes, the call below throws a WebFaultException out of this method and on
                // through whatever called it.
                if (e is OnlineSecureServerSessionsTokenKeyParseException)
                {
                    // This call always throws, so the checks after it never run for this
                    // exception. The 4xx code travels inside the fault body, and the HTTP status
                    // is always 500.
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_SecureSessions_TokenKeyParseError, "Secure Server Session Token Key Information Parse Error", HttpStatusCode.InternalServerError);
                }
                // A missing session is reported the same way as a token key parse error. It
                // becomes a fault with status 500 whose body carries the session code and a fixed
                // message text, not the exception's own Message.
                if (e is OnlineSecureServerSessionsSessionNotFoundException)
                {
                    // The session code and message reach the client together in the fault body.
                    // The int return type plays no part on this path, because the call throws
                    // before any return.
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_SecureSessions_SessionNotFound, "Secure Server Session Not Found", HttpStatusCode.InternalServerError);
                }
                // Operation-context errors are thrown as faults like the session errors. Their
                // codes (310, 316, 322, 323) sit in a different range from the neighbouring
                // returned codes.
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextNotFoundException)
                {
                    // The message strings passed on these fault paths are fixed literals, so the
                    // fault body never includes detail from the exception itself; any context the
                    // exception carried is dropped at this point.
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_OperationContext_NotFound, "Operation Context Not Found", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextOperationNotValidException)
                {
                    // All of the operation-context checks throw, so their order among themselves
                    // only matters if one of these types derives from another. In that case the
                    // first match picks the code and message the client receives.
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_OperationContext_OperationContextTypeNotValid, "Operation Type Not Valid", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextInvalidException)
                {
                    // The message text and the constant are all that set this branch apart from
                    // the not-found branch above; both send status 500.
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_OperationContext_OperationContextInvalid, "Operation Context Not Valid", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextStatusNotValidException)
                {
                    ThrowHttpFault(OnlineErrorCodes.SecureServer_OperationContext_OperationContextStatusNotValid, "Operation Context Status Not Valid", HttpStatusCode.InternalServerError);
                }
                // From here to the end of the secure-server block, every branch returns a code.
                // The first test that holds decides the result and ends the method.
                if (e is OnlineSecureServerNotAllCommandsExecutedException)
                {
                    // The constant is the method's whole result. The exception's Message and inner
                    // exception are not carried in the int, so a caller that needs them has to
                    // keep the exception itself.
                    return OnlineErrorCodes.SecureServer_Multicommand_NotAllCommandsExecuted;
                }
                if (e is OnlineSecureServerNotAllCommandResultsAreOKException)
                {
                    return OnlineErrorCodes.SecureServer_Multicommand_NotAllCommandResultsAreOK;
                }
                // Save, validation, lookup and delete failures for binary data each map to their
                // own constant. Reordering these four tests is harmless unless one type derives
                // from another, in which case the earlier test would capture both.
                if (e is OnlineSecureServerBinariesBinaryNotSavedException)
                {
                    return OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotSaved;
                }
                if (e is OnlineSecureServerBinariesBinaryNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotValid;
                }
                if (e is OnlineSecureServerBinariesBinaryNotFoundException)
                {
                    // A binary-data lookup failure returns a code, whereas a missing session above
                    // throws. Whether a failure is returned or thrown depends on which branch it
                    // hits, not on what kind of failure it is.
                    return OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotFound;
                }
                if (e is OnlineSecureServerBinariesBinaryNotDeletedException)
                {
                    return OnlineErrorCodes.SecureServer_Binaries_BinaryDataNotDeleted;
                }
                // Encryption key lookup and creation failures from the secure server are mapped
                // here. The CLIQ API block has its own encryption key information tests with
                // separate constants, which an exception reaches only if it passed none of the
                // returning tests before them.
                if (e is OnlineSecureServerEncryptionKeyNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_EncryptionKeys_EncryptionKeyNotFound;
                }
                if (e is OnlineSecureServerEncryptionKeyNotCreatedException)
                {
                    return OnlineErrorCodes.SecureServer_EncryptionKeys_EncryptionKeyNotCreated;
                }
                // The fully qualified type names in this group resolve to the same types as the
                // short names would, since their namespace is imported above. Either form can be
                // used when adding a check.
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_ElementInNotValidProgrammingMode;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoAlreadyExistsInDatabase;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_ElementIsNotASIC2;
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoCannotBeRegistered;
                }
                // Downloader-not-defined and firmware-not-defined return constants from the
                // CLIQPreparationCustom_ group, not from SecureServer_CLIQPreparation_. Code that
                // groups results by constant name has to look in both places.
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationDownloaderNotDefinedException)
                {
                    return OnlineErrorCodes.CLIQPreparationCustom_DonwloaderNotDefined;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationFirmwareNotDefinedException)
                {
                    return OnlineErrorCodes.CLIQPreparationCustom_FirmwareNotDefined;
                }
                // Serial number already in the database and serial number missing from the
                // database are separate types, tested apart from each other, and each returns its
                // own constant.
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoDoesNotExistsInDatabase;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoCannotBeDeleted;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_ErrorUpdatingFirmware;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQPreparation_SerialNoMACAddressMArkingCannotBeUpdated;
                }
                // The systems checks cover CYMENEX existence, ID card existence and version, and
                // PIN code validity and retry limit. They apply only to exceptions that are also
                // OnlineSecureServerException, because they sit inside that block.
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXAlreadyExistsException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_CYMENEXAlreadyExists;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardNotExistingException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_IDCardNotExists;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardVersionMismatchException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_IDCardVersionMismatch;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXDoesNotExistException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_CYMENEXDoesNotExist;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsPINCodeNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_PINCodeNotValid;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsMaxPINCodeTriesReachedException)
                {
                    return OnlineErrorCodes.SecureServer_Systems_MaxPINCodeTriesReached;
                }
                // The audit event, key group and cylinder types are tested nowhere else in this
                // method. One of these that is not also an OnlineSecureServerException skips this
                // block and goes unmapped by these tests; unless a later test catches it, it ends
                // in the unknown-error fault.
                if (e is AuditEventTypeNotValidException)
                {
                    return OnlineErrorCodes.AuditEvents_EventTypeNotValid;
                }
                if (e is KeyGroupTypeNotValidException)
                {
                    return OnlineErrorCodes.KeyGroups_KeyGroupTypeNotValid;
                }
                if (e is CylinderProgrammingSideNotValidException)
                {
                    return OnlineErrorCodes.Cylinders_CylinderProgrammingSideNotValid;
                }
            }
            //Online Validation Exceptions
            if (e is CustomExceptions.Online.Validation.Base.OnlineValidationException)
            {
                // A validation exception that matches none of the six inner tests is not returned
                // here. It falls through the later top-level tests and, if none of them match,
                // ends in the unknown-error fault with its own Message appended to the fixed text.
                if (e is OnlineValidationGeneralNullNotValidException)
                {
                    return OnlineErrorCodes.Validation_General_NullNotValid;
                }
                if (e is OnlineValidationSystemsCYMENEXNotValidException)
                {
                    return OnlineErrorCodes.Validation_Systems_SystemNoNotValid;
                }
                if (e is CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDCardNotValidException)
                {
                    return OnlineErrorCodes.Validation_Systems_IDCardNotValid;
                }
                // Publish and backup request-ID validation return constants from the Publishing_
                // and Backup_ groups, not from Validation_, even though both are reached only
                // through the validation base test.
                if (e is OnlineValidationPublishRequestIDNotValidException)
                {
                    return OnlineErrorCodes.Publishing_RequestIDNotValid;
                }
                if (e is OnlineValidationBackupRequestIDNotValidException)
                {
                    return OnlineErrorCodes.Backup_RequestIDNotValid;
                }
                if (e is OnlineValidationRemotePDIsNotPreparedException)
                {
                    return OnlineErrorCodes.Validation_RemotePDs_RemotePDIsNotPrepared;
                }
            }
            //Online Programming Exceptions
            if (e is CustomExceptions.Online.Programming.Base.OnlineProgrammingException)
            {
                // Programming checks apply only to OnlineProgrammingException subclasses. The
                // R-mode condition is checked both ways: an element found in R mode and an element
                // found not in R mode each return their own constant.
                if (e is OnlineProgrammingElementIsNotASIC2Exception)
                {
                    return OnlineErrorCodes.Programming_InsertedElementIsNotASIC2;
                }
                if (e is OnlineProgrammingElementIsRModeException)
                {
                    return OnlineErrorCodes.Programming_ElementInRMode;
                }
                if (e is OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException)
                {
                    return OnlineErrorCodes.Programming_ProgrammedIdentityIsNotTheExpected;
                }
                if (e is OnlineProgrammingMarkingAlreadyExistsException)
                {
                    return OnlineErrorCodes.Programming_MarkingAlreadyExists;
                }
                if (e is OnlineProgrammingElementIsNotInRModeException)
                {
                    return OnlineErrorCodes.Programming_ElementNotInRMode;
                }
                if (e is OnlineProgrammingGenerateLOALException)
                {
                    return OnlineErrorCodes.Programming_ErrorGeneratingLOALOfDynamicKey;
                }
                if (e is OnlineProgrammingGenerateLOAKAndLOUKException)
                {
                    return OnlineErrorCodes.Programming_ErrorGeneratingLOAKAndLOUKOfCylinder;
                }
                if (e is OnlineProgrammingOnlyDownloaderNoSerialNoCanBeRetrievedInRMode)
                {
                    return OnlineErrorCodes.Programming_SerialNoCannotBeReadBecauseOnlyDownloaderSoCannotBeProgrammedInRMode;
                }
                // The C-key test comes before the plain key test. If the C-key type derived from
                // the key type, this order is what keeps it from being reported with the plain key
                // constant.
                if (e is OnlineProgrammingElementPreparedToBeCKeyException)
                {
                    return OnlineErrorCodes.Programming_ElementPreparedToBeACKey;
                }
                if (e is OnlineProgrammingElementPreparedToBeKeyException)
                {
                    return OnlineErrorCodes.Programming_ElementPreparedToBeAKey;
                }
                if (e is OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException)
                {
                    return OnlineErrorCodes.Programming_ReviveElementVersionToDownloadOlderThanCurrentFirmwareVersion;
                }
                // Each BLE test returns its own constant. A programming exception that matches
                // neither leaves this block and goes on to the authentication tests.
                if (e is OnlineProgrammingErrorSettingBLEException)
                {
                    return OnlineErrorCodes.Programming_ErrorSettingBLEException;
                }
                if (e is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    return OnlineErrorCodes.Programming_ErrorSettingBLEToNormalKeyException;
                }
            }
            //Online Authentication Exceptions
            if (e is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyCannotBeAuthenticated;
            }
            if (e is OnlineAuthenticationTokenKeyPINNotValidException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyPINNotValid;
            }
            if (e is OnlineAuthenticationTokenKeyPUKNotValidException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyPUKNotValid;
            }
            // PIN and PUK each have a not-valid variant and a disabled variant, four tests in all,
            // each with its own constant. Their order matters only if one of these types derives
            // from another.
            if (e is OnlineAuthenticationTokenKeyPINDisabledException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyPINDisabled;
            }
            if (e is OnlineAuthenticationTokenKeyPUKDisabledException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyPUKDisabled;
            }
            // A PIN-code authentication failure returns a constant from the SystemIDCard_ group,
            // not the Authentication_ group used by the token key tests above it.
            if (e is OnlinePINCodeAuthenticationCannotBeAuthenticatedException)
            {
                return OnlineErrorCodes.SystemIDCard_PINCodeNotAuthenticatedException;
            }
            //CLIQ API exceptions
            if (e is CLIQAPI.Exceptions.Base.CLIQAPIException)
            {
                // Each test in this block returns at once. So when one type derives from another,
                // the derived type must be tested first, or it will get the base type's constant.
                if (e is CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ResponseDataLengthNotValid;
                }
                if (e is CLIQAPICLIQAACodeNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_AACodeNotValid;
                }
                if (e is CLIQAPICLIQFCodeNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_FCodeNotValid;
                }
                if (e is CLIQAPICLIQProgrammingModeNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ProgrammingModeNotValid;
                }
                if (e is CLIQAPISystemsManagerSystemNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SystemNotFound;
                }
                // Token key group validity, UID validity, a disabled token key, and an operation
                // the token key may not perform are separate tests. Token key not found is tested
                // much later in this block.
                if (e is CLIQAPITokenKeysTokenKeyGroupNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyGroupNotValid;
                }
                if (e is CLIQAPITokenKeysTokenKeyUIDNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyUIDNotValid;
                }
                if (e is CLIQAPITokenKeyIsDisableException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyIsDisabled;
                }
                // TokenKeysTokenKeyCannotPerformThisOperationException has no CLIQAPI prefix but
                // sits inside this block. It is therefore mapped only when it also derives from
                // CLIQAPIException; otherwise it continues to the later tests.
                if (e is TokenKeysTokenKeyCannotPerformThisOperationException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyCannotPerformThisOperation;
                }
                if (e is CLIQAPIGroupsManagerGroupDoesNotExistException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_GroupDoesNotExist;
                }
                if (e is CLIQAPIGeneralActiveDatabaseNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ActiveDatabaseNotValid;
                }
                if (e is CLIQAPISystemKeysManagerKSWIDNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_KSWIDNotFound;
                }
                if (e is CLIQAPISoftwareManagerKPWDNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_KPWDNotFound;
                }
                if (e is CLIQAPISoftwareManagerKPWDNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_KPWDNotValid;
                }
                // Generating and verifying authentication data are separate failures. This test
                // covers the request side, and the verification test further down returns a
                // different constant.
                if (e is CLIQAPIAuthenticationRequestAuthenticationDataException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_GenerateAuthenticationData;
                }
                // The random number group separates a bad requested length from four generator
                // failures: reading saved state, initialising the generator, setting its state and
                // getting its state. Each has its own constant.
                if (e is CLIQAPIRandomNumberRequestedLengthNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RandomNumberRequestLEngthNotValid;
                }
                if (e is CLIQAPIRandomNumberGeneratorReadFromDatabaseException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ReadRNGStateError;
                }
                if (e is CLIQAPIRandomNumberGeneratorInitializeGeneratorException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_InitializeRNDGeneratorError;
                }
                if (e is CLIQAPIRandomNumberGeneratorSetStateException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SetRNDGeneratorStateError;
                }
                if (e is CLIQAPIRandomNumberGeneratorGetStateException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_GetRNDGeneratorStateError;
                }
                // System key creation, crypto key creation and crypto key lookup map to separate
                // constants. More system key tests, for delete, not found and existence checks,
                // appear later in the same block.
                if (e is CLIQAPISystemKeysManagerCreateSystemKeyException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CreateSystemKeyError;
                }
                if (e is CLIQAPICryptoKeysManagerCreateCryptoKeyException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CreateCryptoKeyError;
                }
                if (e is CLIQAPICryptoKeysManagerCryptoKeyNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CryptoKeyNotFound;
                }
                // Random modifier lookup and MAC validation are tested here, while random modifier
                // creation is tested further down. All three can be reordered without changing
                // results unless one type derives from another.
                if (e is CLIQAPIRandomModifiersManagerRandomModifierNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierNotFound;
                }
                if (e is CLIQAPIRandomModifiersManagerMACNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierMACNotValid;
                }
                if (e is CLIQAPIAuthenticationVerificationAuthenticationDataException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_VerifyAuthenticationData;
                }
                if (e is CLIQAPITokenKeyNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_TokenKeyCannotBeFound;
                }
                if (e is CLIQAPIGeneralFunctionOnlyForAESDatabaseException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CLIQAPIGeneralFunctionOnlyForAES;
                }
                if (e is CLIQAPISystemsManagerCreateSystemException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SystemCannotBeCreated;
                }
                // AA key and R key deletion failures return separate constants, and the general
                // system key not found test follows them.
                if (e is CLIQAPISystemKeysManagerDeleteAAKeyException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_DeleteAAKeyError;
                }
                if (e is CLIQAPISystemKeysManagerDeleteRKeyException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_DeleteRKeyError;
                }
                if (e is CLIQAPISystemKeysManagerSystemKeyNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SystemKeyNotFound;
                }
                if (e is CLIQAPIRandomModifiersManagerCreateRandomModifierException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RandomModifierNotCreated;
                }
                if (e is CLIQAPIGroupsManagerCreateGroupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_GroupNotCreated;
                }
                // The ID card group separates a link that is refused from a link record that
                // cannot be created. It also separates an ID card already linked with a CYMENEX
                // from a CYMENEX already linked with an ID card.
                if (e is CLIQAPIIDCardsCannotLinkSystemWithIDCardException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_NotPossibleToLinkSystemWithIDCard;
                }
                if (e is CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CannotCreateLinkSystemWithIDCard;
                }
                if (e is CLIQAPIIDCardsIDCardAlreadyExistsException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_IDCardAlreadyLinkedWithCYMENEX;
                }
                if (e is CLIQAPIIDCardsCYMENEXAlreadyExistsException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CYMENEXAlreadyLinkedWithIDCard;
                }
                if (e is CLIQAPIIDCardsIDCardStatusNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_IDCardStatusNotValid;
                }
                if (e is CLIQAPIEncryptionKeyInformationNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_EncryptionKeyInformationNotFound;
                }
                if (e is CLIQAPIEncryptionKeyInformationNotCreatedException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_EncryptionKeyInformationNotCreated;
                }
                if (e is CLIQAPIIDCardsIDCardInformationNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_IDCardInformationNotFound;
                }
                if (e is CLIQAPIIDCardsIGenerateNewINCodesBatchException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_NotPossibleToGenerateNewPINCodesBatch;
                }
                // Wafer data and hardware configuration reads both belong to firmware diagnostics
                // but are tested far apart in this block. Their relative order matters only if one
                // type derives from the other.
                if (e is CLIQAPIFirmwareDiagnosticsReadWaferDataException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_WaferDataNotValid;
                }
                if (e is CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ReadActiveDownloaderFirmwareInformation;
                }
                if (e is CLIQAPISystemKeysManagerCheckExistsSystemKeyException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CheckExistsSystemKeyError;
                }
                // Group not found here and group does not exist near the top of this block are two
                // different types with separate constants.
                if (e is CLIQAPIGroupsManagerGroupNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_GroupNotFound;
                }
                // Export to the manager is covered in steps: the header write, selecting system
                // keys, selecting groups, and the rule of at least two master C-keys. All of these
                // are tested before the general export-to-manager exception.
                if (e is CLIQAPIExportHeaderException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_WriteExportHeaderError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectSystemKeysToExportToManagerError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectGroupsToExportToManagerError;
                }
                if (e is CLIQAPIExportLessThan2MasterCKeysToExportToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_AtLeast2MasterCKeysMustBeIncluded;
                }
                // The general export-to-manager test sits after the selection tests and before the
                // per-item export tests. If those later types derived from it, they would return
                // this constant instead of their own.
                if (e is CLIQAPIExportToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportSecureInformationToManagerError;
                }
                if (e is CLIQAPIExportSystemKeysCannotBeExportedToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportSystemKeysSecureInformationError;
                }
                if (e is CLIQAPIExportGroupsCannotBeExportedToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportGroupsSecureInformationError;
                }
                if (e is CLIQAPIExportSystemInformationCannotBeExportedToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportSystemSecureInformationError;
                }
                if (e is CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportFileEncryptionSecureInformationError;
                }
                // The serial number encryption key lookup here and the serial number MAC address
                // key lookup near the end of this block are separate types with separate
                // constants.
                if (e is CLIQAPSerialNoEncryptionKeysNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SerialNoEncryptionKeyNotFound;
                }
                if (e is CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_HardwareConfigurationDataNotValid;
                }
                // Firmware encryption failures cover the encryption step itself, firmware or
                // downloader input that is not valid for encryption, and wrong version
                // information. Each has its own constant.
                if (e is CLIQAPIFirmwareEncryptionEncryptFwOrDldException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ErrorEncryptingFwOrDld;
                }
                if (e is CLIQAPIFirmwareEncryptionFwDldInvalidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_FirmwareOrDownloaderNotValidForEncryption;
                }
                if (e is CLIQAPIFirmwareEncryptionFwDldVersionWrongException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_IncorrectVersionInformationForFwOrDldEncryption;
                }
                // The same type is already tested in this block and returns 630 there, so that
                // earlier test always wins.
                if (e is CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ActiveApplicationInformatiojnNotValid;
                }
                if (e is CLIQAPIACKElementNotPresentException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ACKElementNotPresent;
                }
                if (e is CLIQAPIACKUnknownCommandCodeException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ACKUnknownCommandCode;
                }
                // The backup export tests mirror the manager export group. Groups and system keys
                // each have a select failure and an export failure, system information has an
                // export failure, and the general export-to-backup test is placed first.
                if (e is CLIQAPIExportToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ExportSecureInformationToBackupError;
                }
                if (e is CLIQAPIExportSystemInformationCannotBeExportedToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_BackupSystemSecureInformationError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectGroupsToExportToBackupError;
                }
                if (e is CLIQAPIExportGroupsCannotBeExportedToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_BackupGroupsSecureInformationError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectSystemKeysToExportToBackupError;
                }
                if (e is CLIQAPIExportSystemKeysCannotBeExportedToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_BackupSystemKeysSecureInformationError;
                }
                if (e is CLIQAPIPaperKeysNotValidException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_PaperKeysNotValid;
                }
                // Import from a backup is covered step by step. The tests are: the general import,
                // reading the header, a header naming something other than a backup, and the
                // system information, groups, system keys and crypto key generation steps of a
                // restore.
                if (e is CLIQAPIImportFromBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ImportSecureInformationFromBackupError;
                }
                if (e is CLIQAPIImportHeaderException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ReadImportHeaderError;
                }
                // A header that reads successfully but marks the file as something other than a
                // backup returns its own constant, separate from a header that cannot be read at
                // all.
                if (e is CLIQAPIFileHeaderSaysItIsNotBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ReadImportHeaderIsNotBackup;
                }
                if (e is CLIQAPIImportSystemInformationCannotBeImportedFromBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ImportSystemSecureInformationFromBackupError;
                }
                if (e is CLIQAPIImportGroupsCannotBeImportedFromBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RestoreGroupsSecureInformationError;
                }
                if (e is CLIQAPIImportSystemKeysCannotBeImportedFromBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_RestoreSystemKeysSecureInformationError;
                }
                if (e is CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_ImportSystemCreateCryptoKeysWhenRestoringBackupError;
                }
                // Remote PD existence checks and creation map here. The remote PD selection
                // failures for manager and backup exports follow.
                if (e is CLIQAPIRemotePDsManagerCheckExistsRemotePDException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CheckExistsRemotePDError;
                }
                if (e is CLIQAPIRemotePDsManagerCreateRemotePDException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_CreateRemotePDError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectRemotePDsToExportToManagerError;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SelectRemotePDsToExportToBackupError;
                }
                if (e is CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException)
                {
                    return OnlineErrorCodes.SecureServer_CLIQAPI_SerialNoMACAddressEncryptionKeyNotFound;
                }
                // 640 is also the code returned for WipeElementCYMENEXNotFoundInDatabaseException, so
                // a caller cannot tell these two apart from the code alone.
                if (e is CLIQAPISystemsManagerCheckExistsSystemException)
                {
                    return OnlineErrorCodes.Wipe_CYMENEXNotFoundInDatabase;
                }
            }
            // Tested after the CLIQ API block. An exception that also matched a type in an earlier
            // group would return that group's code instead.
            if (e is CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyNotValidException)
            {
                return OnlineErrorCodes.Authentication_TokenKeyNotValid;
            }
            //Database Manager Exceptions
            if (e is DatabaseManagerException)
            {
                // Every DatabaseManagerException, whatever its subtype, collapses into a single
                // database constant, so the returned value does not say which database operation
                // failed.
                return OnlineErrorCodes.Database_DatabaseError;
            }
            // Tested at top level with no base-class guard. It therefore matches wherever this
            // type sits in the hierarchy, as long as no earlier test already matched it.
            if (e is ClientPreparationProgramVersionIsNotTheRequiredVersionException)
            {
                return OnlineErrorCodes.Others_ClientPreparationProgramVersionIsNotTheRequired;
            }
            //External Provider Security exceptions
            if (e is CustomExceptions.Online.ExternalSecurityProviders.Base.OnlineExternalSecurityProviderException)
            {
                // Only the decrypt, encrypt and unknown subtypes are mapped. Any other external
                // security provider exception skips all three, continues to the publishing, backup
                // and wipe tests, and then reaches the fallback fault.
                if (e is OnlineExternalSecurityProviderDecryptException)
                {
                    return OnlineErrorCodes.SecureServer_ExternalSecurityProvider_DecryptError;
                }
                if (e is OnlineExternalSecurityProviderEncryptException)
                {
                    return OnlineErrorCodes.SecureServer_ExternalSecurityProvider_EncryptError;
                }
                if (e is OnlineExternalSecurityProviderUnknownException)
                {
                    return OnlineErrorCodes.SecureServer_ExternalSecurityProvider_UnknownError;
                }
            }
            //SecureServer Publishing Request Exceptions
            if (e is OnlineSecureServerPublishingRequestsRequestNotCreatedException)
            {
                // The publishing and backup request tests are top-level. They still match a type
                // that is also an OnlineSecureServerException but was not caught inside the
                // secure-server block.
                return OnlineErrorCodes.SecureServer_PublishRequests_NotCreated;
            }
            if (e is OnlineSecureServerPublishingRequestsRequestNotDeletedException)
            {
                return OnlineErrorCodes.SecureServer_PublishRequests_NotDeleted;
            }
            if (e is OnlineSecureServerPublishingRequestsRequestNotFoundException)
            {
                return OnlineErrorCodes.SecureServer_PublishRequests_NotFound;
            }
            //Secure Server Backup request Exceptions
            if (e is OnlineSecureServerBackupRequestsRequestNotCreatedException)
            {
                // Not-created, not-deleted and not-found for backup requests mirror the publishing
                // request tests above, each with its own constant.
                return OnlineErrorCodes.SecureServer_BackupRequests_NotCreated;
            }
            if (e is OnlineSecureServerBackupRequestsRequestNotDeletedException)
            {
                return OnlineErrorCodes.SecureServer_BackupRequests_NotDeleted;
            }
            if (e is OnlineSecureServerBackupRequestsRequestNotFoundException)
            {
                return OnlineErrorCodes.SecureServer_BackupRequests_NotFound;
            }
            //Wipe Exceptions
            if (e is WipeElementErrorException)
            {
                // Wipe types are tested last among the mapped types. A wipe exception that also
                // matched any earlier test would get that earlier constant instead.
                return OnlineErrorCodes.Wipe_WipeError;
            }
            if (e is WipeElementTypeNotValidException)
            {
                // Element type and programming mode failures during a wipe each return their own
                // constant, distinct from the general wipe error tested just before them.
                return OnlineErrorCodes.Wipe_ElementTypeNotValid;
            }
            if (e is WipeElementProgrammingModeNotSupportedException)
            {
                return OnlineErrorCodes.Wipe_UnsupportedProgrammingMode;
            }
            if (e is WipeElementCYMENEXNotFoundInDatabaseException)
            {
                return OnlineErrorCodes.Wipe_CYMENEXNotFoundInDatabase;
            }
            if (e is WipeAAKeysFromMasterGroupCannotBeWipedException)
            {
                // This is the last mapped return. Take an InvalidOperationException with Message
                // "Queue empty" that reaches the end unmatched: it produces a fault whose detail
                // holds General_Unexpected with the text "Unknown error - Queue empty", and the
                // status is 500.
                return OnlineErrorCodes.Wipe_NotPossibleToWipeMasterAAKeys;
            }
            // Fallback for any exception that matched none of the checks above, including a
            // base-class match whose inner checks all missed. The message is appended after
            // "Unknown error - ". If e is null, every "is" test is false and reading e.Message
            // throws NullReferenceException instead of a fault.
            ThrowHttpFault(OnlineErrorCodes.General_Unexpected, "Unknown error - " + e.Message, HttpStatusCode.InternalServerError);
            // Never reached, because the call above always throws. It is here only so every path
            // of this int method returns a value.
            return -1;
        }
    }
}
