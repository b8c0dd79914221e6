/*
 * Translates an exception raised anywhere in the API into one numeric error code and records it
 * through the error store reached via the API object given to the constructor. HandleException
 * tests the exception against a fixed chain of type checks. Most checks are grouped under a family
 * base type and then narrowed to a specific type. It calls SetError with the code of the first
 * match and returns at once. Anything that matches no specific check, including a family base type
 * with no listed subtype, an unrelated exception or null, ends at the generic code 1. The handler
 * keeps no state besides the API reference and never rethrows the exception.
 */
using System;
using CLIQAPI.ACKs.Base;
using CLIQAPI.Authentication.Base;
using CLIQAPI.CLIQ.Base;
using CLIQAPI.CommunicationPort.Base;
using CLIQAPI.DatabaseInfoGeneration.Base;
using CLIQAPI.DatabaseTables.Base;
using CLIQAPI.Encryption.Base;
using CLIQAPI.Exceptions.ACKs;
using CLIQAPI.Exceptions.Authentication;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.CommunicationPort;
using CLIQAPI.Exceptions.DatabaseInfoGeneration;
using CLIQAPI.Exceptions.DatabaseTables;
using CLIQAPI.Exceptions.Encryption;
using CLIQAPI.Exceptions.Encryption.MAC;
using CLIQAPI.Exceptions.Firmware.Authentication.Base;
using CLIQAPI.Exceptions.Firmware.Base;
using CLIQAPI.Exceptions.Firmware.DateAndTime;
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using CLIQAPI.Exceptions.Firmware.Diagnostics;
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader;
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using CLIQAPI.Exceptions.Firmware.FwData;
using CLIQAPI.Exceptions.Firmware.FwData.Base;
using CLIQAPI.Exceptions.Firmware.GeneralProgramming;
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using CLIQAPI.Exceptions.Firmware.MotorDrivers;
using CLIQAPI.Exceptions.Firmware.MotorDrivers.Base;
using CLIQAPI.Exceptions.General;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.Maintenance;
using CLIQAPI.Exceptions.Maintenance.Base;
using CLIQAPI.Exceptions.Managers.CryptoKeys;
using CLIQAPI.Exceptions.Managers.Groups;
using CLIQAPI.Exceptions.Managers.RandomModifiers;
using CLIQAPI.Exceptions.Managers.Software;
using CLIQAPI.Exceptions.Managers.SystemKeys;
using CLIQAPI.Exceptions.Managers.Systems;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Exceptions.RandomNumberGenerator;
using CLIQAPI.Exceptions.SecureDatabase;
using CLIQAPI.General.Base;
using CLIQAPI.Initialization;
using CLIQAPI.Initialization.Base;
using CLIQAPI.Interfaces;
using CLIQAPI.LocalPD.Base;
using CLIQAPI.QueriesAndResponses.Base;
using CLIQAPI.RandomNumberGenerator.Base;
using CLIQAPI.SecureDatabase.Base;
using CLIQAPI.Exceptions.Managers.Base;
using CLIQAPI.Exceptions.Managers.General.Base;
using CLIQAPI.Exceptions.Managers.General;
using CLIQAPI.Exceptions.Managers.Systems.Base;
using CLIQAPI.Exceptions.Managers.Software.Base;
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;
using CLIQAPI.Exceptions.Managers.Groups.Base;
using CLIQAPI.Exceptions.Managers.CryptoKeys.Base;
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Utils.ExceptionUtils
{
    /// <summary>
    /// Implements ICLIQAPIExceptionHandler, so a caller can pass a caught exception here instead of
    /// interpreting it itself. The class only writes through SetError; it does not read, clear or
    /// compare any earlier code.
    /// </summary>
    public class CLIQAPIExceptionHandler : ICLIQAPIExceptionHandler
    {
        /// <summary>
        /// Set once by the constructor and never reassigned. Every branch of HandleException
        /// dereferences it through API.Functions.Errors, so it has to be non-null by the time an
        /// exception is handled.
        /// </summary>
        private ICLIQAPI _API;
        /// <summary>
        /// Stores the reference as given, with no validation. A null argument is not rejected here,
        /// and the first SetError call in HandleException would then throw NullReferenceException.
        /// </summary>
        public CLIQAPIExceptionHandler(ICLIQAPI api)
        {
            this._API = api;
        }
        /// <summary>
        /// Read-only wrapper over _API. Every SetError call below goes through it, so it is the
        /// single point where the error store is reached.
        /// </summary>
        private ICLIQAPI API { get { return _API; } }
        /// <summary>
        /// Exactly one SetError call runs per invocation, because each matching branch returns at
        /// once and the last line runs only when nothing matched. `is` is true for the named type
        /// and for any type derived from it. When an exception satisfies more than one test, the
        /// earliest test decides its code, so moving a block can change the result for such types.
        /// A null e fails every `is` test and gets code 1.
        /// </summary>
        public void HandleException(Exception e)
        {
            #region CLIQAPI.Exceptions.Others
            // These four checks sit outside any family guard, so every exception is tested against
            // them before any family. Their codes are in the 1000 range.
            if (e is CLIQAPINotImplementedException)
            {
                API.Functions.Errors.SetError(1000);
                return;
            }
            if (e is CLIQAPIValueOutOfRangeException)
            {
                API.Functions.Errors.SetError(1001);
                return;
            }
            if (e is CLIQAPIASIC2SpecificFunctionException)
            {
                API.Functions.Errors.SetError(1002);
                return;
            }
            if (e is CLIQAPICommandNotAllowedInPDPortException)
            {
                API.Functions.Errors.SetError(1003);
                return;
            }
            #endregion
            #region CLIQAPI.Exceptions.CLIQ
            // Family guard: an exception not derived from CLIQAPICLIQException skips all six inner
            // checks. If the guard passes but no inner type matches, control leaves the block
            // without returning and goes on to the later families. It ends at code 1 unless a
            // later family also matches. Every family block below follows this pattern.
            if (e is CLIQAPICLIQException)
            {
                if (e is CLIQAPICLIQFCodeNotValidException)
                {
                    API.Functions.Errors.SetError(800);
                    return;
                }
                if (e is CLIQAPICLIQSoftwareTypeNotValidException)
                {
                    API.Functions.Errors.SetError(801);
                    return;
                }
                if (e is CLIQAPICLIQSystemTypeNotValidException)
                {
                    API.Functions.Errors.SetError(802);
                    return;
                }
                if (e is CLIQAPICLIQMKSLengthNotValidException)
                {
                    API.Functions.Errors.SetError(803);
                    return;
                }
                // The code after 803 here is 805. Codes are written per type and not derived from
                // position, so a new type needs its number chosen explicitly.
                if (e is CLIQAPICLIQProgrammingModeNotValidException)
                {
                    API.Functions.Errors.SetError(805);
                    return;
                }
                if (e is CLIQAPICLIQASICVersionNotValidException)
                {
                    API.Functions.Errors.SetError(806);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.CommunicationPort
            // Communication port family, codes 151 to 155. Test order does not follow code order:
            // SettingsNotValid (153) is tested before NotValid (152).
            if (e is CLIQAPIComPortException)
            {
                if (e is CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException)
                {
                    API.Functions.Errors.SetError(151);
                    return;
                }
                if (e is CLIQAPIComPortSettingsNotValidException)
                {
                    API.Functions.Errors.SetError(153);
                    return;
                }
                // Example: a CLIQAPIComPortNotValidException that is neither of the two types
                // above passes the family guard, fails both earlier tests and sets 152 here.
                if (e is CLIQAPIComPortNotValidException)
                {
                    API.Functions.Errors.SetError(152);
                    return;
                }
                if (e is CLIQAPIComPortCannotBeClosedException)
                {
                    API.Functions.Errors.SetError(154);
                    return;
                }
                if (e is CLIQAPIComPortNotOpenedException)
                {
                    API.Functions.Errors.SetError(155);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.QueriesAndResponses
            // Query and response family, codes 200 to 208, assigned per type rather than by test
            // order.
            if (e is CLIQAPIQueryAndResponseException)
            {
                // The first test gives 202; the last test, for the timeout, gives 204.
                if (e is CLIQAPIQueryAndResponseNumberOfAttempsReachedException)
                {
                    API.Functions.Errors.SetError(202);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseQueryDataLengthTooBigException)
                {
                    API.Functions.Errors.SetError(201);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseReceivedChecksumErrorException)
                {
                    API.Functions.Errors.SetError(203);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseReceivedWrongCommandAddressException)
                {
                    API.Functions.Errors.SetError(208);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseReceivedWrongCommandKeyException)
                {
                    API.Functions.Errors.SetError(205);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseReceivedWrongCommandLengthException)
                {
                    API.Functions.Errors.SetError(206);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseReceivedWrongCommandMarkException)
                {
                    API.Functions.Errors.SetError(207);
                    return;
                }
                // Code 200, the lowest in this family, is reached only after seven other subtypes
                // have been ruled out.
                if (e is CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                {
                    API.Functions.Errors.SetError(200);
                    return;
                }
                if (e is CLIQAPIQueryAndResponseTimeOutReceivedException)
                {
                    API.Functions.Errors.SetError(204);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.LocalPD
            // Local PD family, codes 300 to 312 in test order, except that 302 is tested before
            // 301.
            if (e is CLIQAPILocalPDException)
            {
                if (e is CLIQAPILocalPDPDPortNotValidException)
                {
                    API.Functions.Errors.SetError(300);
                    return;
                }
                if (e is CLIQAPILocalPDBaudrateNotValidException)
                {
                    API.Functions.Errors.SetError(302);
                    return;
                }
                if (e is CLIQAPILocalPDLanguageNotValidException)
                {
                    API.Functions.Errors.SetError(301);
                    return;
                }
                if (e is CLIQAPILocalPDReadLocalPDOptionsException)
                {
                    API.Functions.Errors.SetError(303);
                    return;
                }
                if (e is CLIQAPILocalPDAddressNotValidException)
                {
                    API.Functions.Errors.SetError(304);
                    return;
                }
                if (e is CLIQAPILocalPDBacklightTimeNotValidException)
                {
                    API.Functions.Errors.SetError(305);
                    return;
                }
                if (e is CLIQAPILocalPDOffTimeoutNotValidException)
                {
                    API.Functions.Errors.SetError(306);
                    return;
                }
                if (e is CLIQAPILocalPDPasswordNotValidException)
                {
                    API.Functions.Errors.SetError(307);
                    return;
                }
                // The v2 read time and write time cases get separate codes, 308 and 309, so the
                // recorded code tells which of the two operations was refused.
                if (e is CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception)
                {
                    API.Functions.Errors.SetError(308);
                    return;
                }
                if (e is CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception)
                {
                    API.Functions.Errors.SetError(309);
                    return;
                }
                if (e is CLIQAPILocalPDWriteLocalPDOptionsException)
                {
                    API.Functions.Errors.SetError(310);
                    return;
                }
                if (e is CLIQAPILocalPDFunctionNotAvailableException)
                {
                    API.Functions.Errors.SetError(311);
                    return;
                }
                if (e is CLIQAPILocalPDVersionNotValidException)
                {
                    API.Functions.Errors.SetError(312);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.RandomNumberGenerator
            // Random number generator family, codes 700 to 705 in test order.
            if (e is CLIQAPIRandomNumberGeneratorException)
            {
                if (e is CLIQAPIRandomNumberGeneratorGetStateException)
                {
                    API.Functions.Errors.SetError(700);
                    return;
                }
                if (e is CLIQAPIRandomNumberGeneratorSetStateException)
                {
                    API.Functions.Errors.SetError(701);
                    return;
                }
                if (e is CLIQAPIRandomNumberGeneratorReadFromDatabaseException)
                {
                    API.Functions.Errors.SetError(702);
                    return;
                }
                if (e is CLIQAPIRandomNumberGeneratorSaveToDatabaseException)
                {
                    API.Functions.Errors.SetError(703);
                    return;
                }
                if (e is CLIQAPIRandomNumberGeneratorInitializeGeneratorException)
                {
                    API.Functions.Errors.SetError(704);
                    return;
                }
                // Last subtype of this family. Any other exception that passes this guard goes on
                // to the later families.
                if (e is CLIQAPIRandomNumberGenerateGenerateException)
                {
                    API.Functions.Errors.SetError(705);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.SecureDatabase
            // Secure database family: codes 400 to 404, then 451 for its last subtype.
            if (e is CLIQAPISecureDatabaseException)
            {
                if (e is CLIQAPISecureDatabaseCheckDatabaseExistsException)
                {
                    API.Functions.Errors.SetError(400);
                    return;
                }
                if (e is CLIQAPISecureDatabaseCreateDatabaseException)
                {
                    API.Functions.Errors.SetError(401);
                    return;
                }
                if (e is CLIQAPISecureDatabaseDeleteDatabaseException)
                {
                    API.Functions.Errors.SetError(402);
                    return;
                }
                if (e is CLIQAPISecureDatabaseDatabaseCannotBeConnectedException)
                {
                    API.Functions.Errors.SetError(403);
                    return;
                }
                if (e is CLIQAPISecureDatabaseDatabaseTypeNotValidException)
                {
                    API.Functions.Errors.SetError(404);
                    return;
                }
                // 451 lies in the 450 block whose other codes (450, 452 to 454) are set by the
                // DatabaseTables family further down. A type matching both families would be
                // decided here, because this block is tested first.
                if (e is CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException)
                {
                    API.Functions.Errors.SetError(451);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.Authentication
            // Only one authentication subtype is mapped, to 4000. Any other
            // CLIQAPIAuthenticationException passes the guard, matches nothing and continues down,
            // normally to code 1.
            if (e is CLIQAPIAuthenticationException)
            {
                if (e is CLIQAPIAuthenticationRequestAuthenticationDataException)
                {
                    API.Functions.Errors.SetError(4000);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.Encryption
            // Encryption family, codes 600 to 606 in test order. The two MAC checks sit inside
            // this guard, so they are reached only for exceptions that are also
            // CLIQAPIEncryptionException.
            if (e is CLIQAPIEncryptionException)
            {
                if (e is CLIQAPIEncryptionInvalidEncryptionKeyLengthException)
                {
                    API.Functions.Errors.SetError(600);
                    return;
                }
                if (e is CLIQAPIEncryptionMethodNotValidException)
                {
                    API.Functions.Errors.SetError(601);
                    return;
                }
                if (e is CLIQAPIEncryptionModeNotValidException)
                {
                    API.Functions.Errors.SetError(602);
                    return;
                }
                if (e is CLIQAPIEncryptionEncryptException)
                {
                    API.Functions.Errors.SetError(603);
                    return;
                }
                if (e is CLIQAPIEncryptionDecryptException)
                {
                    API.Functions.Errors.SetError(604);
                    return;
                }
                // Empty MAC gives 605 and invalid MAC gives 606. They are the last two encryption
                // tests, so the five earlier types take precedence over them.
                if (e is CLIQAPIEncryptionMACEmptyException)
                {
                    API.Functions.Errors.SetError(605);
                    return;
                }
                if (e is CLIQAPIEncryptionMACNotValidException)
                {
                    API.Functions.Errors.SetError(606);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.ACKs
            // ACK family with one mapped subtype. Its code, 10128, is the largest value this
            // method sets.
            if (e is CLIQAPIACKException)
            {
                if (e is CLIQAPIACKElementNotPresentException)
                {
                    API.Functions.Errors.SetError(10128);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.General
            // The general family uses the smallest codes besides the fallback 1. Tested in the
            // order 2, 4, 3.
            if (e is CLIQAPIGeneralException)
            {
                if (e is CLIQAPIGeneralCommunicationModuleTypeNotSupportedException)
                {
                    API.Functions.Errors.SetError(2);
                    return;
                }
                if (e is CLIQAPIGeneralSecurityModuleTypeNotSupportedException)
                {
                    API.Functions.Errors.SetError(4);
                    return;
                }
                if (e is CLIQAPIGeneralInvalidACKException)
                {
                    API.Functions.Errors.SetError(3);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Initialization
            // Initialization family, codes 100 to 103 in test order.
            if (e is CLIQAPIInitializationException)
            {
                if (e is CLIQAPIInitializationInitializationErrorException)
                {
                    API.Functions.Errors.SetError(100);
                    return;
                }
                if (e is CLIQAPIInitializationFinalizationErrorException)
                {
                    API.Functions.Errors.SetError(101);
                    return;
                }
                if (e is CLIQAPIInitializationInitializeSecurityModuleException)
                {
                    API.Functions.Errors.SetError(102);
                    return;
                }
                if (e is CLIQAPIInitializationInitializeCommunicationsModuleException)
                {
                    API.Functions.Errors.SetError(103);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.Managers
            // Manager exceptions are nested two levels deep. The outer guard admits any manager
            // exception, and each manager type then has its own guard with codes in steps of 100,
            // from 1500 (software) to 2100 (general). The inner guards use plain if, not else if.
            // After one manager guard passes without a leaf match, the remaining manager guards
            // are still tested.
            if (e is CLIQAPIManagersException)
            {
                #region CLIQAPI.Exceptions.Managers.Software
                // Software manager has one mapped subtype, code 1500.
                if (e is CLIQAPISoftwareManagerException)
                {
                    if (e is CLIQAPISoftwareManagerCreateSoftwareException)
                    {
                        API.Functions.Errors.SetError(1500);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.Systems
                // Systems manager, codes 1600 to 1605 in test order.
                if (e is CLIQAPISystemsManagerException)
                {
                    if (e is CLIQAPISystemsManagerCreateSystemException)
                    {
                        API.Functions.Errors.SetError(1600);
                        return;
                    }
                    if (e is CLIQAPISystemsManagerSystemNotFoundException)
                    {
                        API.Functions.Errors.SetError(1601);
                        return;
                    }
                    // Example: an exception of this type that is neither of the two systems types
                    // above sets 1602.
                    if (e is CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException)
                    {
                        API.Functions.Errors.SetError(1602);
                        return;
                    }
                    if (e is CLIQAPISystemsManagerCheckExistsSystemException)
                    {
                        API.Functions.Errors.SetError(1603);
                        return;
                    }
                    if (e is CLIQAPISystemsManagerDeleteSystemException)
                    {
                        API.Functions.Errors.SetError(1604);
                        return;
                    }
                    if (e is CLIQAPISystemsManagerTransferSystemException)
                    {
                        API.Functions.Errors.SetError(1605);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.SystemKeys
                // System keys manager has one mapped subtype, code 1700.
                if (e is CLIQAPISystemKeysManagerException)
                {
                    if (e is CLIQAPISystemKeysManagerCreateSystemKeyException)
                    {
                        API.Functions.Errors.SetError(1700);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.Groups
                // Groups manager has one mapped subtype, code 1800.
                if (e is CLIQAPIGroupsManagerException)
                {
                    if (e is CLIQAPIGroupsManagerCreateGroupException)
                    {
                        API.Functions.Errors.SetError(1800);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.CryptoKeys
                // Crypto keys manager: create gives 1900, not found gives 1901.
                if (e is CLIQAPICryptoKeysManagerException)
                {
                    if (e is CLIQAPICryptoKeysManagerCreateCryptoKeyException)
                    {
                        API.Functions.Errors.SetError(1900);
                        return;
                    }
                    if (e is CLIQAPICryptoKeysManagerCryptoKeyNotFoundException)
                    {
                        API.Functions.Errors.SetError(1901);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.RandomModifiers
                // Random modifiers manager, codes 2000 to 2003 in test order.
                if (e is CLIQAPIRandomModifiersManagerException)
                {
                    if (e is CLIQAPIRandomModifiersManagerCreateRandomModifierException)
                    {
                        API.Functions.Errors.SetError(2000);
                        return;
                    }
                    if (e is CLIQAPIRandomModifiersManagerRandomModifierNotFoundException)
                    {
                        API.Functions.Errors.SetError(2001);
                        return;
                    }
                    if (e is CLIQAPIRandomModifiersManagerModifyFileKeyException)
                    {
                        API.Functions.Errors.SetError(2002);
                        return;
                    }
                    if (e is CLIQAPIRandomModifiersManagerUpdateRandomModifierException)
                    {
                        API.Functions.Errors.SetError(2003);
                        return;
                    }
                }
                #endregion
                #region CLIQAPI.Exceptions.Managers.General
                // General manager, code 2100. A manager exception that reaches the end of this
                // block unmatched leaves the outer guard and goes on to the database info family.
                if (e is CLIQAPIGeneralManagerException)
                {
                    if (e is CLIQAPIGeneralManagerActivateFileException)
                    {
                        API.Functions.Errors.SetError(2100);
                        return;
                    }
                }
                #endregion
            }
            #endregion
            #region CLIQAPI.Exceptions.DatabaseInfoGeneration
            // Database info generation family, codes 500 to 505 in test order.
            if (e is CLIQAPIDatabaseInfoGenerationException)
            {
                if (e is CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException)
                {
                    API.Functions.Errors.SetError(500);
                    return;
                }
                if (e is CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException)
                {
                    API.Functions.Errors.SetError(501);
                    return;
                }
                if (e is CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException)
                {
                    API.Functions.Errors.SetError(502);
                    return;
                }
                if (e is CLIQAPIDatabaseInfoGenerationNotGeneratedException)
                {
                    API.Functions.Errors.SetError(503);
                    return;
                }
                if (e is CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException)
                {
                    API.Functions.Errors.SetError(504);
                    return;
                }
                if (e is CLIQAPIDatabaseInfoGenerationAAKeyNotUnprogrammedException)
                {
                    API.Functions.Errors.SetError(505);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.DatabaseTables
            // Database tables family: 450, then 452 to 454. 451 in this range is set by the secure
            // database block earlier.
            if (e is CLIQAPIDatabaseTablesException)
            {
                if (e is CLIQAPIDatabaseTablesTableTypeNotValidException)
                {
                    API.Functions.Errors.SetError(450);
                    return;
                }
                if (e is CLIQAPIDatabaseTablesCreateTablesException)
                {
                    API.Functions.Errors.SetError(452);
                    return;
                }
                if (e is CLIQAPIDatabaseTablesDoNotExistException)
                {
                    API.Functions.Errors.SetError(453);
                    return;
                }
                if (e is CLIQAPIDatabaseTablesDeleteTablesException)
                {
                    API.Functions.Errors.SetError(454);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.Maintenance
            // Maintenance family has one mapped subtype, code 2900.
            if (e is CLIQAPIMaintenanceException)
            {
                if (e is CLIQAPIMaintenanceWipeElementException)
                {
                    API.Functions.Errors.SetError(2900);
                    return;
                }
            }
            #endregion
            #region CLIQAPI.Exceptions.Firmware
            // Firmware exceptions are split into seven subfamilies chained with else if, unlike
            // every other family here. Only the first subfamily guard that matches is examined.
            // For example, a CLIQAPIFirmwareAuthenticationException that is not the random number
            // subtype skips the date, downloader, diagnostics, data, programming and motor checks
            // entirely and ends at code 1.
            if (e is CLIQAPIFirmwareException)
            {
                // Subfamily codes start at 3000 (authentication), 2500 (date and time), 2550
                // (downloader), 2600 (diagnostics), 2700 (FwData), 2750 (motor drivers) and 2800
                // (general programming). Test order and numeric order differ.
                if (e is CLIQAPIFirmwareAuthenticationException)
                {
                    #region CLIQAPI.Exceptions.Firmware.Authentication
                    // The only authentication firmware case, code 3000.
                    if (e is CLIQAPIFirmwareAuthenticationRequestRandomNumberException)
                    {
                        API.Functions.Errors.SetError(3000);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareDateAndTimeException)
                {
                    #region CLIQAPI.Exceptions.Firmware.DateAndTime
                    // Invalid date and time values give 2500. Other date and time exceptions leave
                    // the firmware block unmatched.
                    if (e is CLIQAPIFirmwareDateAndTimeValuesNotValidException)
                    {
                        API.Functions.Errors.SetError(2500);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareFirmwareAndDownloaderException)
                {
                    #region CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
                    // Invalid device code gives 2550, the only downloader case.
                    if (e is CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException)
                    {
                        API.Functions.Errors.SetError(2550);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareDiagnosticsException)
                {
                    #region CLIQAPI.Exceptions.Firmware.Diagnostics
                    // Diagnostics subtypes, codes 2600 to 2604 in test order.
                    if (e is CLIQAPIFirmwareDiagnosticsReadElementVersionException)
                    {
                        API.Functions.Errors.SetError(2600);
                        return;
                    }
                    if (e is CLIQAPIFirmwareDiagnosticsReadElementIdentityException)
                    {
                        API.Functions.Errors.SetError(2601);
                        return;
                    }
                    if (e is CLIQAPIFirmwareDiagnosticsReadWaferDataException)
                    {
                        API.Functions.Errors.SetError(2602);
                        return;
                    }
                    if (e is CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException)
                    {
                        API.Functions.Errors.SetError(2603);
                        return;
                    }
                    // Code 2604 is the last diagnostics check. Any other diagnostics exception
                    // exits the firmware block and ends at 1.
                    if (e is CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation)
                    {
                        API.Functions.Errors.SetError(2604);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareFwDataException)
                {
                    #region CLIQAPI.Exceptions.Firmware.FwData
                    // FwData subtypes: key data gives 2700, cylinder data gives 2701.
                    if (e is CLIQAPIFirmwareFwDataWriteKeyFwDataException)
                    {
                        API.Functions.Errors.SetError(2700);
                        return;
                    }
                    if (e is CLIQAPIFirmwareFwDataWriteCylinderFwDataException)
                    {
                        API.Functions.Errors.SetError(2701);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareGeneralProgrammingException)
                {
                    #region CLIQAPI.Exceptions.Firmware.GeneralProgramming
                    // General programming subtypes: F-code write gives 2800, AA mode programming
                    // gives 2801.
                    if (e is CLIQAPIFirmwareGeneralProgrammingWriteFCodeException)
                    {
                        API.Functions.Errors.SetError(2800);
                        return;
                    }
                    if (e is CLIQAPIFirmwareGeneralProgrammingProgramAAModeException)
                    {
                        API.Functions.Errors.SetError(2801);
                        return;
                    }
                    #endregion
                }
                else if (e is CLIQAPIFirmwareMotorDriverException)
                {
                    #region CLIQAPI.Exceptions.Firmware.MotorDrivers
                    // Motor driver codes are tested out of order: direction (2751) comes before
                    // driver (2750), then options (2752). Their 2750 range falls between FwData
                    // and general programming, even though this block is tested after both.
                    if (e is CLIQAPIFirmwareMotorDriverDirectionNotValidException)
                    {
                        API.Functions.Errors.SetError(2751);
                        return;
                    }
                    if (e is CLIQAPIFirmwareMotorDriverDriverNotValidException)
                    {
                        API.Functions.Errors.SetError(2750);
                        return;
                    }
                    if (e is CLIQAPIFirmwareMotorDriverOptionsValueNotValidException)
                    {
                        API.Functions.Errors.SetError(2752);
                        return;
                    }
                    #endregion
                }
            }
            #endregion
            // Fallback for everything not returned from above. It covers unrelated exceptions,
            // null, family base types with no listed subtype, and firmware subfamilies skipped by
            // the else if chain. Example: an InvalidOperationException fails every test and sets
            // 1.
            API.Functions.Errors.SetError(1);
        }
    }
}
