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
    public class HttpFaultGenerator
    {
        /// <summary>
        /// Always throws and never returns normally. The error code and message are wrapped in
        /// HttpErrorInformation as the fault detail, and httpStatusCode becomes the response
        /// status.
        /// </summary>
        public static void ThrowHttpFault(int errorCode, string errorMessage, HttpStatusCode httpStatusCode)
        {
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
                if (e is OnlineSecureServerAACompanyCodeNotMatchesException)
                {
                    return 411;
                }
                if (e is OnlineSecureServerSessionsTokenKeyParseException)
                {
                    // This call always throws, so the checks after it never run for this
                    // exception. The 4xx code travels inside the fault body, and the HTTP status
                    // is always 500.
                    ThrowHttpFault(414, "Secure Server Session Token Key Information Parse Error", HttpStatusCode.InternalServerError);
                }
                if (e is OnlineSecureServerSessionsSessionNotFoundException)
                {
                    ThrowHttpFault(415, "Secure Server Session Not Found", HttpStatusCode.InternalServerError);
                }
                // Operation-context errors are thrown as faults like the session errors. Their
                // codes (310, 316, 322, 323) sit in a different range from the neighbouring
                // returned codes.
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextNotFoundException)
                {
                    ThrowHttpFault(310, "Operation Context Not Found", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextOperationNotValidException)
                {
                    ThrowHttpFault(316, "Operation Type Not Valid", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextInvalidException)
                {
                    ThrowHttpFault(322, "Operation Context Not Valid", HttpStatusCode.InternalServerError);
                }
                if (e is CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextStatusNotValidException)
                {
                    ThrowHttpFault(323, "Operation Context Status Not Valid", HttpStatusCode.InternalServerError);
                }
                if (e is OnlineSecureServerNotAllCommandsExecutedException)
                {
                    return 312;
                }
                if (e is OnlineSecureServerNotAllCommandResultsAreOKException)
                {
                    return 313;
                }
                if (e is OnlineSecureServerBinariesBinaryNotSavedException)
                {
                    return 379;
                }
                if (e is OnlineSecureServerBinariesBinaryNotValidException)
                {
                    return 380;
                }
                if (e is OnlineSecureServerBinariesBinaryNotFoundException)
                {
                    return 494;
                }
                if (e is OnlineSecureServerBinariesBinaryNotDeletedException)
                {
                    return 497;
                }
                if (e is OnlineSecureServerEncryptionKeyNotFoundException)
                {
                    return 402;
                }
                if (e is OnlineSecureServerEncryptionKeyNotCreatedException)
                {
                    return 403;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException)
                {
                    return 408;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException)
                {
                    return 409;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception)
                {
                    return 410;
                }
                if (e is OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException)
                {
                    return 412;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationDownloaderNotDefinedException)
                {
                    return 431;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationFirmwareNotDefinedException)
                {
                    return 432;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException)
                {
                    return 618;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException)
                {
                    return 619;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException)
                {
                    return 636;
                }
                if (e is CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException)
                {
                    return 2050;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXAlreadyExistsException)
                {
                    return 451;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardNotExistingException)
                {
                    return 485;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardVersionMismatchException)
                {
                    return 2077;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXDoesNotExistException)
                {
                    return 511;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsPINCodeNotValidException)
                {
                    return 608;
                }
                if (e is CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsMaxPINCodeTriesReachedException)
                {
                    return 606;
                }
                if (e is AuditEventTypeNotValidException)
                {
                    return 516;
                }
                if (e is KeyGroupTypeNotValidException)
                {
                    return 270;
                }
                if (e is CylinderProgrammingSideNotValidException)
                {
                    return 562;
                }
            }
            //Online Validation Exceptions
            if (e is CustomExceptions.Online.Validation.Base.OnlineValidationException)
            {
                if (e is OnlineValidationGeneralNullNotValidException)
                {
                    return 237;
                }
                if (e is OnlineValidationSystemsCYMENEXNotValidException)
                {
                    return 447;
                }
                if (e is CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDCardNotValidException)
                {
                    return 484;
                }
                if (e is OnlineValidationPublishRequestIDNotValidException)
                {
                    return 588;
                }
                if (e is OnlineValidationBackupRequestIDNotValidException)
                {
                    return 1014;
                }
                if (e is OnlineValidationRemotePDIsNotPreparedException)
                {
                    return 2052;
                }
            }
            //Online Programming Exceptions
            if (e is CustomExceptions.Online.Programming.Base.OnlineProgrammingException)
            {
                if (e is OnlineProgrammingElementIsNotASIC2Exception)
                {
                    return 518;
                }
                if (e is OnlineProgrammingElementIsRModeException)
                {
                    return 519;
                }
                if (e is OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException)
                {
                    return 531;
                }
                if (e is OnlineProgrammingMarkingAlreadyExistsException)
                {
                    return 538;
                }
                if (e is OnlineProgrammingElementIsNotInRModeException)
                {
                    return 560;
                }
                if (e is OnlineProgrammingGenerateLOALException)
                {
                    return 597;
                }
                if (e is OnlineProgrammingGenerateLOAKAndLOUKException)
                {
                    return 598;
                }
                if (e is OnlineProgrammingOnlyDownloaderNoSerialNoCanBeRetrievedInRMode)
                {
                    return 644;
                }
                if (e is OnlineProgrammingElementPreparedToBeCKeyException)
                {
                    return 645;
                }
                if (e is OnlineProgrammingElementPreparedToBeKeyException)
                {
                    return 646;
                }
                if (e is OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException)
                {
                    return 2054;
                }
                if (e is OnlineProgrammingErrorSettingBLEException)
                {
                    return 2059;
                }
                if (e is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    return 2060;
                }
            }
            //Online Authentication Exceptions
            if (e is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
            {
                return 416;
            }
            if (e is OnlineAuthenticationTokenKeyPINNotValidException)
            {
                return 417;
            }
            if (e is OnlineAuthenticationTokenKeyPUKNotValidException)
            {
                return 418;
            }
            if (e is OnlineAuthenticationTokenKeyPINDisabledException)
            {
                return 419;
            }
            if (e is OnlineAuthenticationTokenKeyPUKDisabledException)
            {
                return 420;
            }
            if (e is OnlinePINCodeAuthenticationCannotBeAuthenticatedException)
            {
                return 607;
            }
            //CLIQ API exceptions
            if (e is CLIQAPI.Exceptions.Base.CLIQAPIException)
            {
                if (e is CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                {
                    return 324;
                }
                if (e is CLIQAPICLIQAACodeNotValidException)
                {
                    return 325;
                }
                if (e is CLIQAPICLIQFCodeNotValidException)
                {
                    return 326;
                }
                if (e is CLIQAPICLIQProgrammingModeNotValidException)
                {
                    return 327;
                }
                if (e is CLIQAPISystemsManagerSystemNotFoundException)
                {
                    return 328;
                }
                if (e is CLIQAPITokenKeysTokenKeyGroupNotValidException)
                {
                    return 329;
                }
                if (e is CLIQAPITokenKeysTokenKeyUIDNotValidException)
                {
                    return 330;
                }
                if (e is CLIQAPITokenKeyIsDisableException)
                {
                    return 331;
                }
                if (e is TokenKeysTokenKeyCannotPerformThisOperationException)
                {
                    return 332;
                }
                if (e is CLIQAPIGroupsManagerGroupDoesNotExistException)
                {
                    return 333;
                }
                if (e is CLIQAPIGeneralActiveDatabaseNotValidException)
                {
                    return 345;
                }
                if (e is CLIQAPISystemKeysManagerKSWIDNotFoundException)
                {
                    return 346;
                }
                if (e is CLIQAPISoftwareManagerKPWDNotFoundException)
                {
                    return 347;
                }
                if (e is CLIQAPISoftwareManagerKPWDNotValidException)
                {
                    return 348;
                }
                if (e is CLIQAPIAuthenticationRequestAuthenticationDataException)
                {
                    return 349;
                }
                if (e is CLIQAPIRandomNumberRequestedLengthNotValidException)
                {
                    return 350;
                }
                if (e is CLIQAPIRandomNumberGeneratorReadFromDatabaseException)
                {
                    return 351;
                }
                if (e is CLIQAPIRandomNumberGeneratorInitializeGeneratorException)
                {
                    return 352;
                }
                if (e is CLIQAPIRandomNumberGeneratorSetStateException)
                {
                    return 353;
                }
                if (e is CLIQAPIRandomNumberGeneratorGetStateException)
                {
                    return 354;
                }
                if (e is CLIQAPISystemKeysManagerCreateSystemKeyException)
                {
                    return 397;
                }
                if (e is CLIQAPICryptoKeysManagerCreateCryptoKeyException)
                {
                    return 398;
                }
                if (e is CLIQAPICryptoKeysManagerCryptoKeyNotFoundException)
                {
                    return 399;
                }
                if (e is CLIQAPIRandomModifiersManagerRandomModifierNotFoundException)
                {
                    return 400;
                }
                if (e is CLIQAPIRandomModifiersManagerMACNotValidException)
                {
                    return 401;
                }
                if (e is CLIQAPIAuthenticationVerificationAuthenticationDataException)
                {
                    return 413;
                }
                if (e is CLIQAPITokenKeyNotFoundException)
                {
                    return 457;
                }
                if (e is CLIQAPIGeneralFunctionOnlyForAESDatabaseException)
                {
                    return 458;
                }
                if (e is CLIQAPISystemsManagerCreateSystemException)
                {
                    return 459;
                }
                if (e is CLIQAPISystemKeysManagerDeleteAAKeyException)
                {
                    return 464;
                }
                if (e is CLIQAPISystemKeysManagerDeleteRKeyException)
                {
                    return 465;
                }
                if (e is CLIQAPISystemKeysManagerSystemKeyNotFoundException)
                {
                    return 470;
                }
                if (e is CLIQAPIRandomModifiersManagerCreateRandomModifierException)
                {
                    return 471;
                }
                if (e is CLIQAPIGroupsManagerCreateGroupException)
                {
                    return 472;
                }
                if (e is CLIQAPIIDCardsCannotLinkSystemWithIDCardException)
                {
                    return 475;
                }
                if (e is CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException)
                {
                    return 476;
                }
                if (e is CLIQAPIIDCardsIDCardAlreadyExistsException)
                {
                    return 477;
                }
                if (e is CLIQAPIIDCardsCYMENEXAlreadyExistsException)
                {
                    return 478;
                }
                if (e is CLIQAPIIDCardsIDCardStatusNotValidException)
                {
                    return 479;
                }
                if (e is CLIQAPIEncryptionKeyInformationNotFoundException)
                {
                    return 480;
                }
                if (e is CLIQAPIEncryptionKeyInformationNotCreatedException)
                {
                    return 481;
                }
                if (e is CLIQAPIIDCardsIDCardInformationNotFoundException)
                {
                    return 482;
                }
                if (e is CLIQAPIIDCardsIGenerateNewINCodesBatchException)
                {
                    return 486;
                }
                if (e is CLIQAPIFirmwareDiagnosticsReadWaferDataException)
                {
                    return 520;
                }
                if (e is CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    return 630;
                }
                if (e is CLIQAPISystemKeysManagerCheckExistsSystemKeyException)
                {
                    return 528;
                }
                if (e is CLIQAPIGroupsManagerGroupNotFoundException)
                {
                    return 529;
                }
                if (e is CLIQAPIExportHeaderException)
                {
                    return 592;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException)
                {
                    return 593;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException)
                {
                    return 594;
                }
                if (e is CLIQAPIExportLessThan2MasterCKeysToExportToManagerException)
                {
                    return 595;
                }
                if (e is CLIQAPIExportToManagerException)
                {
                    return 599;
                }
                if (e is CLIQAPIExportSystemKeysCannotBeExportedToManagerException)
                {
                    return 600;
                }
                if (e is CLIQAPIExportGroupsCannotBeExportedToManagerException)
                {
                    return 601;
                }
                if (e is CLIQAPIExportSystemInformationCannotBeExportedToManagerException)
                {
                    return 602;
                }
                if (e is CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException)
                {
                    return 603;
                }
                if (e is CLIQAPSerialNoEncryptionKeysNotFoundException)
                {
                    return 605;
                }
                if (e is CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException)
                {
                    return 626;
                }
                if (e is CLIQAPIFirmwareEncryptionEncryptFwOrDldException)
                {
                    return 631;
                }
                if (e is CLIQAPIFirmwareEncryptionFwDldInvalidException)
                {
                    return 632;
                }
                if (e is CLIQAPIFirmwareEncryptionFwDldVersionWrongException)
                {
                    return 633;
                }
                // The same type is already tested in this block and returns 630 there, so that
                // earlier test always wins.
                if (e is CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                {
                    return 634;
                }
                if (e is CLIQAPIACKElementNotPresentException)
                {
                    return 642;
                }
                if (e is CLIQAPIACKUnknownCommandCodeException)
                {
                    return 643;
                }
                if (e is CLIQAPIExportToBackupException)
                {
                    return 1020;
                }
                if (e is CLIQAPIExportSystemInformationCannotBeExportedToBackupException)
                {
                    return 1034;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException)
                {
                    return 1035;
                }
                if (e is CLIQAPIExportGroupsCannotBeExportedToBackupException)
                {
                    return 1036;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException)
                {
                    return 1037;
                }
                if (e is CLIQAPIExportSystemKeysCannotBeExportedToBackupException)
                {
                    return 1038;
                }
                if (e is CLIQAPIPaperKeysNotValidException)
                {
                    return 1062;
                }
                if (e is CLIQAPIImportFromBackupException)
                {
                    return 1067;
                }
                if (e is CLIQAPIImportHeaderException)
                {
                    return 1068;
                }
                if (e is CLIQAPIFileHeaderSaysItIsNotBackupException)
                {
                    return 1069;
                }
                if (e is CLIQAPIImportSystemInformationCannotBeImportedFromBackupException)
                {
                    return 1070;
                }
                if (e is CLIQAPIImportGroupsCannotBeImportedFromBackupException)
                {
                    return 1071;
                }
                if (e is CLIQAPIImportSystemKeysCannotBeImportedFromBackupException)
                {
                    return 1072;
                }
                if (e is CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException)
                {
                    return 1073;
                }
                if (e is CLIQAPIRemotePDsManagerCheckExistsRemotePDException)
                {
                    return 2039;
                }
                if (e is CLIQAPIRemotePDsManagerCreateRemotePDException)
                {
                    return 2040;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException)
                {
                    return 2047;
                }
                if (e is CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException)
                {
                    return 2048;
                }
                if (e is CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException)
                {
                    return 2049;
                }
                // 640 is also the code returned for WipeElementCYMENEXNotFoundInDatabaseException, so
                // a caller cannot tell these two apart from the code alone.
                if (e is CLIQAPISystemsManagerCheckExistsSystemException)
                {
                    return 640;
                }
            }
            // Tested after the CLIQ API block. An exception that also matched a type in an earlier
            // group would return that group's code instead.
            if (e is CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyNotValidException)
            {
                return 299;
            }
            //Database Manager Exceptions
            if (e is DatabaseManagerException)
            {
                return 43;
            }
            if (e is ClientPreparationProgramVersionIsNotTheRequiredVersionException)
            {
                return 2053;
            }
            //External Provider Security exceptions
            if (e is CustomExceptions.Online.ExternalSecurityProviders.Base.OnlineExternalSecurityProviderException)
            {
                if (e is OnlineExternalSecurityProviderDecryptException)
                {
                    return 585;
                }
                if (e is OnlineExternalSecurityProviderEncryptException)
                {
                    return 586;
                }
                if (e is OnlineExternalSecurityProviderUnknownException)
                {
                    return 587;
                }
            }
            //SecureServer Publishing Request Exceptions
            if (e is OnlineSecureServerPublishingRequestsRequestNotCreatedException)
            {
                return 589;
            }
            if (e is OnlineSecureServerPublishingRequestsRequestNotDeletedException)
            {
                return 590;
            }
            if (e is OnlineSecureServerPublishingRequestsRequestNotFoundException)
            {
                return 591;
            }
            //Secure Server Backup request Exceptions
            if (e is OnlineSecureServerBackupRequestsRequestNotCreatedException)
            {
                return 1015;
            }
            if (e is OnlineSecureServerBackupRequestsRequestNotDeletedException)
            {
                return 1016;
            }
            if (e is OnlineSecureServerBackupRequestsRequestNotFoundException)
            {
                return 1019;
            }
            //Wipe Exceptions
            if (e is WipeElementErrorException)
            {
                return 637;
            }
            if (e is WipeElementTypeNotValidException)
            {
                return 638;
            }
            if (e is WipeElementProgrammingModeNotSupportedException)
            {
                return 639;
            }
            if (e is WipeElementCYMENEXNotFoundInDatabaseException)
            {
                return 640;
            }
            if (e is WipeAAKeysFromMasterGroupCannotBeWipedException)
            {
                return 641;
            }
            // Fallback for any exception that matched none of the checks above, including a
            // base-class match whose inner checks all missed. The message is appended after
            // "Unknown error - ". If e is null, every "is" test is false and reading e.Message
            // throws NullReferenceException instead of a fault.
            ThrowHttpFault(1, "Unknown error - " + e.Message, HttpStatusCode.InternalServerError);
            // Never reached, because the call above always throws. It is here only so every path
            // of this int method returns a value.
            return -1;
        }
    }
}
