/*
 * Turns an integer result code into control flow. A code of zero lets execution continue, and
 * every other value ends in a thrown exception whose type a single switch picks. Codes sit in
 * numeric bands, and each band mostly throws types from one exception namespace, such as
 * communication port, encryption, local PD or remote PD. The class holds no state, so calls are
 * independent of one another. Because the method returns nothing, the only thing a caller learns
 * is whether it returned or threw.
 */
namespace CLIQAPI.Utils.ExceptionUtils
{
    /// <summary>
    /// Static and stateless, it only holds the mapping method, so nothing needs constructing or
    /// initializing before a call.
    /// </summary>
    public static class CLIQAPIExceptionGenerator
    {
				#region Other result

				/// <summary>
				/// Maps result to exactly one outcome. It returns only when result is 0, throws the
				/// matching exception for each listed code, and throws CLIQAPIUnknownException for
				/// every other value, negative numbers included. For example, ThrowException(152)
				/// throws CLIQAPIComPortNotValidException, while ThrowException(157) reaches the
				/// default branch because no case lists 157.
				/// </summary>
				public static void ThrowException(int result)
				{
					// Case order has no effect on which branch runs, since C# matches the exact
					// constant and non-empty cases never fall through, so the codes need not be
					// sorted. A duplicate case label is a compile error, so check a new code
					// against every band before adding it.
					switch (result)
					{
						// The 10000-range codes map to acknowledgement exceptions and have no
						// neighbours, so a value such as 10129 falls to the default branch.
						case 10128:
							throw new CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException();

						case 10032:
							throw new CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException();

						// 4000 is the only authentication code handled here.
						case 4000:
							throw new CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationRequestAuthenticationDataException();

						// 800 to 806 map to CLIQ validation exceptions; all seven values in that
						// range are covered, though not in numeric order.
						case 800:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQFCodeNotValidException();

						case 804:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQAACodeNotValidException();

						case 801:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQSoftwareTypeNotValidException();

						case 802:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQSystemTypeNotValidException();

						case 803:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQMKSLengthNotValidException();

						case 805:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQProgrammingModeNotValidException();

						case 806:
							throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQASICVersionNotValidException();

						// 151 to 156 cover the communication-port exceptions; 150 has no case and
						// would throw the unknown exception.
						case 154:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortCannotBeClosedException();

						case 151:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException();

						case 152:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortNotValidException();

						case 153:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortSettingsNotValidException();

						case 155:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortNotOpenedException();

						case 156:
							throw new CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortSendTimeOutException();

						// 500 to 505 map one-to-one onto the database info generation exceptions.
						case 500:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException();

						case 501:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException();

						case 502:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException();

						case 503:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationNotGeneratedException();

						case 504:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException();

						case 505:
							throw new CLIQAPI.Exceptions.DatabaseInfoGeneration.CLIQAPIDatabaseInfoGenerationAAKeyNotUnprogrammedException();


						// The 450 band skips 451 here; that value is handled further down by a
						// SecureDatabase type, so 450 to 454 are all covered but across two
						// namespaces.
						case 450:
							throw new CLIQAPI.Exceptions.DatabaseTables.CLIQAPIDatabaseTablesTableTypeNotValidException();

						case 452:
							throw new CLIQAPI.Exceptions.DatabaseTables.CLIQAPIDatabaseTablesCreateTablesException();

						case 453:
							throw new CLIQAPI.Exceptions.DatabaseTables.CLIQAPIDatabaseTablesDoNotExistException();

						case 454:
							throw new CLIQAPI.Exceptions.DatabaseTables.CLIQAPIDatabaseTablesDeleteTablesException();

						// 600 to 604 are plain encryption exceptions, and 605 and 606 use the
						// nested MAC namespace.
						case 600:
							throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionInvalidEncryptionKeyLengthException();

						case 601:
							throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionMethodNotValidException();

						case 602:
							throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionModeNotValidException();

						case 603:
							throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionEncryptException();

						case 604:
							throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionDecryptException();

						case 605:
							throw new CLIQAPI.Exceptions.Encryption.MAC.CLIQAPIEncryptionMACEmptyException();

						case 606:
							throw new CLIQAPI.Exceptions.Encryption.MAC.CLIQAPIEncryptionMACNotValidException();

						// 3000 and 2500 both throw types from the Firmware.DateAndTime namespace
						// although they sit in different numeric bands. The other firmware codes
						// run from 2550 to 2800 in groups of fifty or a hundred.
						case 3000:
							throw new CLIQAPI.Exceptions.Firmware.DateAndTime.CLIQAPIFirmwareAuthenticationRequestRandomNumberException();

						case 2500:
							throw new CLIQAPI.Exceptions.Firmware.DateAndTime.CLIQAPIFirmwareDateAndTimeValuesNotValidException();

						case 2550:
							throw new CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException();

						case 2600:
							throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadElementVersionException();

						case 2601:
							throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadElementIdentityException();

						case 2602:
							throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadWaferDataException();

						case 2603:
							throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException();

						case 2604:
							throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();

						case 2700:
							throw new CLIQAPI.Exceptions.Firmware.FwData.CLIQAPIFirmwareFwDataWriteKeyFwDataException();

						case 2701:
							throw new CLIQAPI.Exceptions.Firmware.FwData.CLIQAPIFirmwareFwDataWriteCylinderFwDataException();

						case 2800:
							throw new CLIQAPI.Exceptions.Firmware.GeneralProgramming.CLIQAPIFirmwareGeneralProgrammingWriteFCodeException();

						// 2750 to 2752 cover motor driver validation, listed with 2751 first.
						case 2751:
							throw new CLIQAPI.Exceptions.Firmware.MotorDrivers.CLIQAPIFirmwareMotorDriverDirectionNotValidException();

						case 2750:
							throw new CLIQAPI.Exceptions.Firmware.MotorDrivers.CLIQAPIFirmwareMotorDriverDriverNotValidException();

						case 2752:
							throw new CLIQAPI.Exceptions.Firmware.MotorDrivers.CLIQAPIFirmwareMotorDriverOptionsValueNotValidException();

						// 0 is the only value that leaves the switch without throwing, so the
						// method returns normally and the caller carries on.
						case 0:
							break;

						// The general codes 2, 3 and 4 sit just above zero. Code 1 has no case, so
						// a result of 1 throws the unknown exception rather than a general one.
						case 2:
							throw new CLIQAPI.Exceptions.General.CLIQAPIGeneralCommunicationModuleTypeNotSupportedException();

						case 4:
							throw new CLIQAPI.Exceptions.General.CLIQAPIGeneralSecurityModuleTypeNotSupportedException();

						case 3:
							throw new CLIQAPI.Exceptions.General.CLIQAPIGeneralInvalidACKException();

						// The 100 band throws types from the CLIQAPI.Initialization namespace
						// rather than CLIQAPI.Exceptions.
						case 100:
							throw new CLIQAPI.Initialization.CLIQAPIInitializationInitializationErrorException();

						case 101:
							throw new CLIQAPI.Initialization.CLIQAPIInitializationFinalizationErrorException();

						// 102 and 103 use a two-argument constructor and pass null for both
						// arguments; result is not forwarded to them.
						case 102:
							throw new CLIQAPI.Initialization.CLIQAPIInitializationInitializeSecurityModuleException(null, null);

						case 103:
							throw new CLIQAPI.Initialization.CLIQAPIInitializationInitializeCommunicationsModuleException(null, null);

						// 1500 to 2100 are manager exceptions. Each hundred belongs to one manager
						// namespace, and within it the codes count up from zero, for example 1600
						// to 1605 for systems.
						case 1500:
							throw new CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerCreateSoftwareException();

						case 1600:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerCreateSystemException();

						case 1601:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerSystemNotFoundException();

						case 1602:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException();

						case 1603:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerCheckExistsSystemException();

						case 1604:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerDeleteSystemException();

						case 1605:
							throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerTransferSystemException();

						case 1700:
							throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCreateSystemKeyException();

						case 1800:
							throw new CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerCreateGroupException();

						case 1900:
							throw new CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCreateCryptoKeyException();

						case 1901:
							throw new CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCryptoKeyNotFoundException();

						case 2000:
							throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerCreateRandomModifierException();

						case 2001:
							throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerRandomModifierNotFoundException();

						case 2002:
							throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerModifyFileKeyException();

						case 2003:
							throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerUpdateRandomModifierException();

						case 2100:
							throw new CLIQAPI.Exceptions.Managers.General.CLIQAPIGeneralManagerActivateFileException();

						// 1000 to 1003 fall under the Others namespace, which also supplies the
						// default unknown exception.
						case 1000:
							throw new CLIQAPI.Exceptions.Others.CLIQAPINotImplementedException();

						case 1001:
							throw new CLIQAPI.Exceptions.Others.CLIQAPIValueOutOfRangeException();

						case 1002:
							throw new CLIQAPI.Exceptions.Others.CLIQAPIASIC2SpecificFunctionException();

						case 1003:
							throw new CLIQAPI.Exceptions.Others.CLIQAPICommandNotAllowedInPDPortException();
						// 300 to 312 are local PD exceptions, and every value in that range has a
						// case.
						case 300:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDPDPortNotValidException();

						case 302:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDBaudrateNotValidException();

						case 301:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDLanguageNotValidException();

						case 303:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDReadLocalPDOptionsException();

						case 304:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDAddressNotValidException();

						case 305:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDBacklightTimeNotValidException();

						case 306:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDOffTimeoutNotValidException();

						case 307:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDPasswordNotValidException();

						case 308:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception();

						case 309:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception();

						case 310:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDWriteLocalPDOptionsException();

						case 311:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDFunctionNotAvailableException();

						case 312:
							throw new CLIQAPI.Exceptions.LocalPD.CLIQAPILocalPDVersionNotValidException();

                        // Remote PD

                        case 15300:
                            // 15300 to 15309 each map to their own remote PD exception type.
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDIdentityException();

                        case 15301:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDVersionException();

                        case 15302:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDWipeException();

                        case 15303:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadFirmwareException();

                        case 15304:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadBootloaderException();

                        case 15305:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDProgramRemotePDWithConfigFileException();

                        case 15306:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDMACAddressException();

                        case 15307:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDSerialNumberException();

                        case 15308:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDBootloaderVersionException();

                        case 15309:
                            throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDPrepareRemotePDWithConfigFileException();

                        // The fifteen codes 15401 to 15415 share one exception type. They are
                        // stacked as empty labels so that all of them reach the same throw.
                        case 15401:
                        case 15402:
                        case 15403:
                        case 15404:
                        case 15405:
                        case 15406:
                        case 15407:
                        case 15408:
                        case 15409:
                        case 15410:
                        case 15411:
                        case 15412:
                        case 15413:
                        case 15414:
                        case 15415:
                            // Unlike every other branch, this one hands result to the constructor.
                            // That is the only way the shared type is told which of the fifteen
                            // codes occurred. 15400 and 15416 have no case and go to default.
                            throw new CLIQAPI.RemotePD.Base.CLIQAPIRemotePDException(null, result);

						// 200 to 208 map to query and response exceptions, with 204 listed before
						// 203.
						case 200:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseResponseDataLengthNotValidException();

						case 201:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseQueryDataLengthTooBigException();

						case 202:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseNumberOfAttempsReachedException();

						case 204:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseTimeOutReceivedException();

						case 203:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseReceivedChecksumErrorException();

						case 205:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseReceivedWrongCommandKeyException();

						case 206:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseReceivedWrongCommandLengthException();

						case 207:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseReceivedWrongCommandMarkException();

						case 208:
							throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseReceivedWrongCommandAddressException();

						// 700 to 705 cover the random number generator exceptions.
						case 700:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorGetStateException();

						case 701:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorSetStateException();

						case 702:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorReadFromDatabaseException();

						case 703:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorSaveToDatabaseException();

						case 704:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorInitializeGeneratorException();

						case 705:
							throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGenerateGenerateException();

						// 400 to 404 are secure database exceptions.
						case 400:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseCheckDatabaseExistsException();

						case 401:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseCreateDatabaseException();

						case 402:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseDeleteDatabaseException();

						case 403:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseDatabaseCannotBeConnectedException();

						case 404:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseDatabaseTypeNotValidException();

						// Numerically this sits in the database tables band, but it throws a
						// SecureDatabase type.
						case 451:
							throw new CLIQAPI.Exceptions.SecureDatabase.CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException();

						// 2900 is the only maintenance code.
						case 2900:
							throw new CLIQAPI.Exceptions.Maintenance.CLIQAPIMaintenanceWipeElementException();

						// 15500 and 15501 each throw a not-found exception, from the
						// SerialNoEncryptionKeys and SerialNoMACAddressEncryptionKeys namespaces
						// respectively.
						case 15500:
							throw new CLIQAPI.Exceptions.SerialNoEncryptionKeys.CLIQAPSerialNoEncryptionKeysNotFoundException();

						case 15501:
							throw new CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys.CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException();

						// Gaps inside bands also land here. A new code added without a case throws
						// this exception with no argument, so the numeric value is not passed on.
						default:
							throw new CLIQAPI.Exceptions.Others.CLIQAPIUnknownException();
					}
				}

				#endregion
		}
}
