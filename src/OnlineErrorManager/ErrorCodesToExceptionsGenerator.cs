/*
 * Turns integer fault codes into thrown exceptions, so a caller can pass a reply's code in and
 * treat a plain return as success. The two public static methods share no state, and neither calls
 * the other. One covers the external security provider family and passes the raw code into every
 * exception it builds. The other is one large switch over labels drawn from many enums and named
 * constants, and most of its exceptions are built with no arguments. Each method has exactly one
 * value that returns, and a default branch that throws for every unmatched value. The System.Net
 * import is used only for the WebException raised for one named-pipe code.
 */
using System.Net;

namespace OnlineErrorManager
{
    /// <summary>
    /// Stateless helper that turns a numeric fault code into a typed exception. Every path either
    /// returns, for the single success code, or throws. Callers can therefore call it right after a
    /// service reply and treat a normal return as success.
    /// </summary>
    public static class ErrorCodesToExceptionsGenerator
    {
        /// <summary>
        /// Maps the fault codes of the external security provider into three exception families:
        /// encrypt, decrypt and unknown. All three get the original code, so a handler can still
        /// tell apart codes that share one exception type.
        /// </summary>
        public static void ExternalSecurityProviderErrorCodeToException(int errorCode)
        {
            // The not-applicable code is the only value that returns without throwing. It is
            // handled before the switch, so it can never fall into the default branch and be
            // reported as an unknown provider error.
            if (errorCode == (int)OnlineErrorCodesOnlineExternalSecurityProviders.NotApplicable)
            {
                // The method is void, so a caller can see this outcome only as the absence of an
                // exception. For example, passing the not-applicable value leaves the caller
                // running its next statement with nothing changed and nothing returned.
                return;
            }

            // Every section of this switch ends in a throw, so no label here can lead to a normal
            // return. C# forbids falling from one non-empty section into the next. That is why
            // several stacked labels share the single throw that follows them.
            switch (errorCode)
            {
                // Every code in this group shares the encrypt exception, with the raw code passed
                // along. Adding a code here changes which catch block sees it, not only the
                // message.
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsFmkEncrpytionTicketCannotBeObtained:
                // Although its name mentions decryption, this label is stacked with the encrypt
                // group. It therefore raises the encrypt exception, not the decrypt one, and a
                // handler has to read the carried code to see that it concerned a decryption
                // ticket.
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsFmkDecryptionTicketCannotBeObtained:
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.CannotCheckIfPullingIsRequired:
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.CannotPingKms:
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.UnauthorizedAuthenticationDatForKms:
                // The two other-environment ticket codes, one named for encryption and one for
                // decryption, end in the same encrypt exception. Only the integer passed to its
                // constructor separates them.
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsFmkEncrpytionTicketForOtherEnvironments:
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsFmkDecryptionTicketForOtherEnvironments:
                // Example: calling with
                // (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsServiceTimeout does not
                // equal NotApplicable, so it reaches the switch. It matches this label, passes
                // through the empty label below it and throws the encrypt exception built from
                // that same integer.
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsServiceTimeout:
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsFmkDecryptionTicketWithMissingMetadata:
                    // Passing errorCode into the constructor is what lets one type stand for nine
                    // different codes. Without it, a handler would have no value left to tell a
                    // ping failure from a timeout or a ticket failure.
                    throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderEncryptException(errorCode);

                // These codes are matched through OnlineErrorCodes rather than the enum. They
                // must stay distinct from every enum-based label above, or the switch will not
                // compile.
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_DependencyTimeout:
                // These constants are used without a cast, so each must be a compile-time constant
                // that converts implicitly to int, the type being switched on. A non-constant
                // field in this position would not compile.
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_Disabled:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_InvalidCipherText:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_InvalidGrantToken:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_KeyUnavailable:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_KMSInternalError:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_KMSInvalidState:
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_NotFound:
                // A new decrypt code belongs among these stacked labels, before the throw. A label
                // placed after the throw would open a new section, and that section would need its
                // own throw to compile.
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_Decrypt_DecryptGeneralError:
                    // Any code in the literal group above becomes the decrypt exception and keeps
                    // its numeric value for the handler.
                    throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderDecryptException(errorCode);

                // Every code not listed above, including ones added later on the server, ends up
                // as the unknown provider exception. Unmapped codes are still thrown and never
                // silently accepted.
                default:
                    {
                        // Example: the main table's OK value passed here does not mean success.
                        // Unless that integer happens to equal NotApplicable or one of the labels
                        // above, it ends at this throw as an unknown provider error. Callers must
                        // therefore send only provider codes to this method and use
                        // ErrorCodeToException for the rest.
                        throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderUnknownException(errorCode);
                    }
            }
        }

        /// <summary>
        /// Main translation table for server fault codes. The OK code is the only one that returns
        /// normally; each other known code throws its own exception type, and anything unmapped
        /// throws the generic unknown exception. The optional parameter is read by only one branch,
        /// so every other code ignores it.
        /// </summary>
        public static void ErrorCodeToException(int faultCode, object parameter = null)
        {
            // Each label is an enum member cast to int, so all labels share one integer space
            // across many enums. C# rejects two labels with the same value at compile time. A new
            // code that collides with an existing one from any enum has to be resolved before it
            // builds. Because the values are distinct, the order of the labels has no effect on
            // matching.
            switch (faultCode)
            {
                // Success code. This is the only normal exit, so callers can rely on a plain
                // return meaning no fault.
                case (int)OnlineErrorCodesCore.OK:
                    {
                        // Example: ErrorCodeToException((int)OnlineErrorCodesCore.OK, x) returns
                        // at once and never reads x, so a parameter that could not be unboxed by
                        // the byte-array branch is never examined with this code. Any new branch
                        // must end in throw. A branch ending in break would leave the switch and
                        // return, and callers would read that as success.
                        return;
                    }
                // The explicit unknown code keeps its numeric value in the exception. The default
                // branch at the end does the same, so both look alike to a handler.
                case (int)OnlineErrorCodesCore.Unknown:
                    {
                        // Both this branch and the default build the same type, so the type alone
                        // cannot separate them. Only the integer given to the constructor differs:
                        // here it equals (int)OnlineErrorCodesCore.Unknown, and there it is
                        // whatever unmatched value arrived.
                        throw new CustomExceptions.General.UnknownException(faultCode);
                    }
                // A failure to reach the background Windows service through named pipes is raised
                // as a standard WebException, not a custom type. Callers that already catch
                // network errors will handle it in the same place. The exception carries no
                // message or code.
                case (int)NamedPipesLibraryErrorCodes.CommunicationProblemWithBackgroundWindowsService:
                    {
                        // This branch is the only reason System.Net is imported. Because the
                        // exception is created empty, a handler cannot tell from the exception
                        // itself that the problem came from the named-pipe path rather than from
                        // an actual web request.
                        throw new WebException();
                    }
                // A named-pipe code that reports a changed general key gets a dedicated exception,
                // so the client can react to the key change apart from ordinary failures.
                case (int)NamedPipesLibraryErrorCodes.GeneralKeyChanged:
                    {
                        // It is created with no arguments, so neither faultCode nor parameter
                        // reaches the handler, and the type is the whole signal. Removing this
                        // label would send the code to the default branch, where it would arrive
                        // as UnknownException carrying the raw value.
                        throw new CustomExceptions.General.GeneralKeyChangedException();
                    }
                // Two different enums each supply a member named NotValid, here and in the next
                // label. Both can appear in this switch only because their integer values differ,
                // and the compiler checks that.
                case (int)OnlineErrorCodesCLIQProgrammingModeType.NotValid:
                    {
                        throw new CustomExceptions.Entities.CLIQ.CLIQProgrammingModeTypeNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQProgrammingModeFirmwareDownloadedStatus.NotValid:
                    {
                        throw new CustomExceptions.Entities.CLIQ.CLIQProgrammingFirmwareDownloadedStatusNotValidException();
                    }
                // User-manager codes start here. The server reports each persistence outcome (not
                // found, not saved, not deleted) as its own code, and each maps to its own
                // exception type.
                case (int)OnlineErrorCodesUsersManagerType.NotFound:
                    {
                        // Example: a reply code equal to
                        // (int)OnlineErrorCodesUsersManagerType.NotFound throws
                        // UserNotFoundException here. The caller's statements after the call
                        // therefore do not run for that reply.
                        throw new CustomExceptions.Entities.Users.UserNotFoundException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.NotCreatedOrUpdated:
                    {
                        // Like every exception in this user group, it is built without arguments.
                        // This method has no user identifier to add, because its only inputs are
                        // the code and the optional parameter, and it ignores the parameter here.
                        throw new CustomExceptions.Entities.Users.UserNotCreatedOrUpdatedException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.PasswordNotSet:
                    {
                        throw new CustomExceptions.Entities.Users.UserPasswordNotSetException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Users.UserNotDeletedException();
                    }
                // Issuing a key and retrieving a key have separate codes and separate exception
                // types. A handler can therefore react to the direction that failed without
                // reading any code value.
                case (int)OnlineErrorCodesUsersManagerType.IssueKeyToUser:
                    {
                        throw new CustomExceptions.Entities.Users.IssueKeyToUserException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.RetrieveKeyFromUser:
                    {
                        throw new CustomExceptions.Entities.Users.RetrieveKeyFromUserException();
                    }
                // The not-active state and the deleted state are separate labels with separate
                // exception types. A handler tells them apart by type, since neither exception
                // carries the code.
                case (int)OnlineErrorCodesUsersManagerType.UserIsNotActive:
                    {
                        throw new CustomExceptions.Entities.Users.UserIsNotActiveException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.UserIsDeleted:
                    {
                        throw new CustomExceptions.Entities.Users.UserIsDeletedException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.UserTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.Users.UserTypeNotValidException();
                    }
                // This code and the one below concern the user's installation, but they raise
                // types from the Users namespace. They do not raise the Installation entity types
                // further down.
                case (int)OnlineErrorCodesUsersManagerType.UserNotAllowedInThisInstallation:
                    {
                        throw new CustomExceptions.Entities.Users.UserNotAllowedInThisInstallationException();
                    }
                case (int)OnlineErrorCodesUsersManagerType.UserInstallationIsNotActive:
                    {
                        throw new CustomExceptions.Entities.Users.UserInstallationIsNotActiveException();
                    }
                // MainEmailNotFound here and NotHaveMainEmail in the contact-information enum are
                // two labels that raise two different types. A handler that wants both cases must
                // name both types.
                case (int)OnlineErrorCodesUsersManagerType.MainEmailNotFound:
                    {
                        throw new CustomExceptions.Entities.Users.UserMainEmailNotFoundException();
                    }
                // User-rights codes come from their own enum. Here NotCreated and NotUpdated are
                // split into two codes, while the user manager above reports both with one
                // NotCreatedOrUpdated code.
                case (int)OnlineErrorCodesUserRightsManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.Users.UserRights.UserRightsNotCreatedException();
                    }
                case (int)OnlineErrorCodesUserRightsManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Users.UserRights.UserRightsNotUpdatedException();
                    }
                // This NotFound belongs to the user-rights enum. Its integer must differ from the
                // user manager's NotFound above and from every other NotFound label in this
                // switch, or the switch would not build.
                case (int)OnlineErrorCodesUserRightsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Users.UserRights.UserRightsNotFoundException();
                    }
                case (int)OnlineErrorCodesUserRightsManagerType.NotValid:
                    {
                        throw new CustomExceptions.Entities.Users.UserRights.UserRightsNotValidException();
                    }
                // The contact-information exceptions are named without the Exception suffix that
                // most types in this method use. Catch clauses must spell these names exactly.
                case (int)OnlineErrorCodesUserContactInformationManagerType.NotAdded:
                    {
                        throw new CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotAdded();
                    }
                case (int)OnlineErrorCodesUserContactInformationManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotDeleted();
                    }
                case (int)OnlineErrorCodesUserContactInformationManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotUpdated();
                    }
                // This email error comes from the contact-information manager enum. The users
                // validation enum has its own UserContactInfoErrorEmail code, which maps to a
                // different type further down.
                case (int)OnlineErrorCodesUserContactInformationManagerType.ErrorEmail:
                    {
                        throw new CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemErrorEmail();
                    }
                case (int)OnlineErrorCodesUserContactInformationManagerType.NotHaveMainEmail:
                    {
                        throw new CustomExceptions.Entities.Users.ContactInformation.UserContactInformationItemNotHaveMainEmail();
                    }
                // Only two installation manager codes have labels here. Both raise
                // Entities.Installation types, which are separate from the installation validation
                // types raised further down.
                case (int)OnlineErrorCodesInstallationsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Installation.InstallationNotFoundException();
                    }
                case (int)OnlineErrorCodesInstallationsManagerType.NotCreatedOrUpdated:
                    {
                        throw new CustomExceptions.Entities.Installation.InstallationNotCreatedOrUpdatedException();
                    }
                // Audit-event range failures and invalid audit types are split, so a caller can
                // tell a query failure from bad input.
                case (int)OnlineErrorCodesAuditEventsType.GetRange:
                    {
                        // Example: a reply of (int)OnlineErrorCodesAuditEventsType.GetRange throws
                        // GetAuditEventsRangeException. Any parameter supplied with the call is
                        // ignored.
                        throw new CustomExceptions.Entities.AuditEvents.GetAuditEventsRangeException();
                    }
                case (int)OnlineErrorCodesAuditEventsType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.AuditEvents.AuditEventTypeNotValidException();
                    }
                // Key-access codes begin here. GetAccessRange and the later RangeNotCreated are
                // separate codes with separate types, so a failure to read a range is not reported
                // the same way as a failure to create one.
                case (int)OnlineErrorCodesKeyAccessesManagerType.GetAccessRange:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessGetAccessRangeException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.LockchartAccessSideNotValid:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesLockchartAccessSideNotValidException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.LockchartDynamicKeyPaintModeNotValid:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessLockchartDynamicKeyPaintModeNotValidException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesNotFoundException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesNotCreatedException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.RangeNotCreated:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesRangeNotCreatedException();
                    }
                // The two toggle-locked codes, one for electronic keys and one for cylinders, map
                // to separate types. A handler can therefore tell which element's toggle failed
                // without reading a code.
                case (int)OnlineErrorCodesKeyAccessesManagerType.ToggleElectronicKeyLocked:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessToggleElectronicKeyLockedException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.ToggleCylinderLocked:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessToggleCylinderLockedException();
                    }
                case (int)OnlineErrorCodesKeyAccessesManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesNotUpdatedException();
                    }
                // Both the enum member and the exception spell Togle as it stands. A text search
                // for Toggle will not find this pair.
                case (int)OnlineErrorCodesKeyAccessesManagerType.TogleFullAuthorizationNotAllowed:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessTogleFullAuthorizationNotAllowed();
                    }
                // Removing this label would send its code to the default branch. There it would
                // surface as UnknownException carrying the raw value instead of this specific
                // type.
                case (int)OnlineErrorCodesKeyAccessesManagerType.FullAccessesNotAllowedDynamicKeysInExtension:
                    {
                        throw new CustomExceptions.Entities.KeyAccesses.KeyAccessesFullAccessesNotAllowedDynamicKeysInExtensionException();
                    }
                // Customer codes. The two search-filter codes cover the filter length and its
                // characters separately, so the user can be told which rule the filter broke.
                case (int)OnlineErrorCodesCustomersManagerType.NotCreated:
                    {
                        // Customer manager codes. Each is a separate label with its own type, and
                        // none passes faultCode, so a handler decides only by type.
                        throw new CustomExceptions.Entities.Customers.CustomerNotCreatedException();
                    }
                case (int)OnlineErrorCodesCustomersManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Customers.CustomerNotFoundException();
                    }
                case (int)OnlineErrorCodesCustomersManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Customers.CustomerNotUpdatedException();
                    }
                case (int)OnlineErrorCodesCustomersManagerType.EmailNotValid:
                    {
                        throw new CustomExceptions.Entities.Customers.CustomerEmailNotValidException();
                    }
                case (int)OnlineErrorCodesCustomersManagerType.SearchFilterLengthNotValid:
                    {
                        throw new CustomExceptions.Entities.Customers.SearchCustomerFilterLengthNotValidException();
                    }
                // Example: the code for a filter with bad characters matches this label and not
                // the length label above. One reply carries one code, so each call raises at most
                // one of the two filter exceptions.
                case (int)OnlineErrorCodesCustomersManagerType.SearchFilterContainsNotValidCharacters:
                    {
                        throw new CustomExceptions.Entities.Customers.SearchCustomerFilterContainsNotValidCharactersException();
                    }
                // Configuration-data codes all map into the customization configuration namespace.
                case (int)OnlineErrorCodesConfigurationDataManagerType.NotFound:
                    {
                        // Every exception in this configuration block is built with no arguments.
                        // The setting that failed is therefore known only from which type is
                        // thrown.
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataNotFoundException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.DCSSettingsNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSSettingsNotUpdatedException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.SecureServerSettingsNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataSecureServerSettingsNotUpdatedException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.EmailServerInformationNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataEmailServerInformationNotUpdatedException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.PreselectedElectronicProductsNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotUpdatedException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.CLIQPreparationSettingsNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataCLIQPreparationSettingsNotUpdatedException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.PreselectedElectronicProductsNotFound:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataPreselectedElectronicProductsNotFoundException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.DCSNotFound:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotFoundException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.DCSNotValid:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataDCSNotValidException();
                    }
                // This DCS code sits among the configuration-data cases, but it throws a DCS
                // exception. Only the label value matters for matching, so its position here has
                // no effect.
                case (int)OnlineErrorCodesDCS.GetDeploymentEnvironmentList:
                    {
                        // A second DCS code, DCSCertificateNotFoundException, is handled much
                        // later and raises a different DCS type. The two codes are matched
                        // independently.
                        throw new CustomExceptions.DCS.DCSGetDeploymentEnvironmentListException();
                    }
                case (int)OnlineErrorCodesConfigurationDataManagerType.AutomaticBackupSettingsNotUpdated:
                    {
                        throw new CustomExceptions.Customization.ConfigurationData.ConfigurationDataAutomaticBackupSettingsNotUpdatedException();
                    }
                // Installation-rights manager codes start here. The save failure and the parse
                // failure have separate codes and types, so a handler can tell them apart without
                // a code value.
                case (int)OnlineErrorCodesInstallationRightsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsNotFoundException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.CustomizationSave:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsSaveException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.CustomizationParse:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsParseException();
                    }
                // These installation-rights codes describe rule conflicts between rights, such as
                // one right depending on another. Each keeps its own exception, so the client can
                // explain which dependency blocked the change.
                case (int)OnlineErrorCodesInstallationRightsManagerType.LogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabled:
                    {
                        // Like the other rule-conflict types in this run, it is built with no
                        // arguments. The rule that blocked the change is identified only by the
                        // type.
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.LogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabled:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.LogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailable:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException();
                    }
                // Unlike its siblings, this enum member lacks the Logic prefix, but the exception
                // name keeps it. Search on both names when tracing this code.
                case (int)OnlineErrorCodesInstallationRightsManagerType.CannotDisableShowSystemListToLocksmithsForFactoryInstallation:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.LogicCannotDisableCreateECLIQCylinders:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotDisableCreateECLIQCylindersException();
                    }
                case (int)OnlineErrorCodesInstallationRightsManagerType.LogicCannotEnableMechanicalCodesCylinders:
                    {
                        throw new CustomExceptions.Customization.InstallationRights.InstallationRightsLogicCannotEnableMechanicalCodesCylindersException();
                    }
                // Setup options come in installation, user and computer scopes. Each scope has its
                // own exception types, so the scope travels in the type and no parameter is
                // needed.
                case (int)OnlineErrorCodesSetupOptionsManagerType.InstallationSetupOptionsNotFound:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsNotFoundException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.InstallationSetupOptionsSave:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.InstallationSetupOptionsSaveException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.UserSetupOptionsNotFound:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.UserSetupOptionsNotFoundException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.UserSetupOptionsSave:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.UserSetupOptionsSaveException();
                    }
                // This code belongs to the setup-options enum but throws an exception from the
                // magnetic-card namespace. Handlers have to catch it under that namespace.
                case (int)OnlineErrorCodesSetupOptionsManagerType.MagneticCardReaderTypeNotValid:
                    {
                        throw new CustomExceptions.MagneticCard.MagneticCardReaderTypeNotValidException();
                    }
                // Example: an invalid computer setup code throws
                // ComputerSetupOptionsCodeNotValidException. The matching user code below throws
                // UserSetupOptionsCodeNotValidException instead.
                case (int)OnlineErrorCodesSetupOptionsManagerType.ComputerSetupOptionsCodeNotValid:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsCodeNotValidException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.ComputerSetupOptionsParse:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsParseException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.ComputerSetupOptionsEncoder:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsEncoderException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.ComputerSetupOptionsSave:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.ComputerSetupOptionsSaveException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.UserSetupOptionsCodeNotValid:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.UserSetupOptionsCodeNotValidException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.UserSetupOptionsParse:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.UserSetupOptionsParseException();
                    }
                case (int)OnlineErrorCodesSetupOptionsManagerType.UserSetupOptionsEncoder:
                    {
                        throw new CustomExceptions.Customization.SetupOptions.UserSetupOptionsEncoderException();
                    }
                // The load code and the save code come from two separate enums, each contributing
                // one label here. Their exceptions share the DefaultSelections namespace.
                case (int)OnlineErrorCodesDefaultSelectionsLoadException.NotLoaded:
                    {
                        throw new CustomExceptions.Customization.DefaultSelections.DefaultSelectionsLoadException();
                    }
                case (int)OnlineErrorCodesDefaultSelectionsSaveException.NotSaved:
                    {
                        throw new CustomExceptions.Customization.DefaultSelections.DefaultSelectionsSaveException();
                    }
                // Only the picked-fields NotFound code has a label here. Its exception is built
                // without arguments, so it carries no field identity.
                case (int)OnlineErrorCodesPickedFieldsType.NotFound:
                    {
                        throw new CustomExceptions.Customization.PickedFields.PickedFieldsNotFoundException();
                    }
                // Counter codes report failures to get the next identifier for each kind of
                // record. Each record kind has its own exception, so a retry can target the right
                // counter.
                case (int)OnlineErrorCodesCounters.GetNextIDCustomer:
                    {
                        // Counter codes are split across four enums: general counters, company
                        // counters, installation counters and system counters. Each enum's codes
                        // raise types from the matching namespace under Counters.
                        throw new CustomExceptions.Counters.Counters.CountersGetNextIDCustomerException();
                    }
                case (int)OnlineErrorCodesCounters.GetNextIDInstallation:
                    {
                        throw new CustomExceptions.Counters.Counters.CountersGetNextIDInstallationException();
                    }
                case (int)OnlineErrorCodesCounters.GetNextIDReseller:
                    {
                        throw new CustomExceptions.Counters.Counters.CountersGetNextIDResellerException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextIDAAKey:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextIDAAKeyException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextIDFirmware:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextIDFirmwareException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextIDDownloader:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextIDDownloaderException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextIDBootloader:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextIDBootloaderException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextIDElectronicProduct:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextIDElectronicProductException();
                    }
                // The master HWUID counter and the ordinary HWUID counter have separate codes and
                // types. A handler can therefore tell which counter failed.
                case (int)OnlineErrorCodesCompanyCountersType.GetNextMasterAAKeyHWUID:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextMasterAAKeyHWUIDException();
                    }
                case (int)OnlineErrorCodesCompanyCountersType.GetNextAAKeyHWUID:
                    {
                        throw new CustomExceptions.Counters.CompanyCounters.CompanyCountersGetNextAAKeyHWUIDException();
                    }
                case (int)OnlineErrorCodesInstallationCountersType.GetNextIDUser:
                    {
                        throw new CustomExceptions.Counters.InstallationCounters.InstallationCountersGetNextIDUserException();
                    }
                case (int)OnlineErrorCodesInstallationCountersType.GetNextIDSystem:
                    {
                        throw new CustomExceptions.Counters.InstallationCounters.InstallationCountersGetNextIDSystemException();
                    }
                // Unlike its neighbours, this installation-counter code is about setting initial
                // counters by ID rather than fetching a next ID. It still raises a type from the
                // InstallationCounters namespace.
                case (int)OnlineErrorCodesInstallationCountersType.SetInitialInstallationCountersByID:
                    {
                        throw new CustomExceptions.Counters.InstallationCounters.InstallationCountersSetInitialInstallationCountersByIDException();
                    }
                // The system counters enum contributes only this NotCreated label to the switch.
                case (int)OnlineErrorCodesSystemCounters.NotCreated:
                    {
                        throw new CustomExceptions.Counters.SystemCounters.SystemCountersNotCreatedException();
                    }
                // System manager codes. Several member and exception names here use the spelling
                // Notupdated or Creatio, so copy names exactly when adding catch blocks.
                case (int)OnlineErrorCodesSystemsManagerType.SystemCustomerNotAssigned:
                    {
                        throw new CustomExceptions.Entities.System.SystemCustomerNotAssignedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemCreatioInformationNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemCreatioInformationNotupdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemImportingInformationNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemImportingInformationNotupdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemInUseInformationNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemInUseInformationNotupdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemLockingsNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemLockingsNotupdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotCreated:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotCreatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotDeleted:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotDeletedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotFound:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotFoundException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotReleased:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotReleasedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotUpdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotUpdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemUpdatingInformationNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemUpdatingInformationNotupdatedException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.System.SystemTypeNotValidException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemCylinderTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.System.SystemCylinderTypeNotValidException();
                    }
                case (int)OnlineErrorCodesSystemsManagerType.SystemAllInformationNotupdated:
                    {
                        throw new CustomExceptions.Entities.System.SystemAllInformationNotUpdatedException();
                    }
                // Example: a reply of (int)OnlineErrorCodesSystemsManagerType.SystemNotOpened
                // throws SystemNotOpenedException. Neither the code nor the parameter is kept in
                // it.
                case (int)OnlineErrorCodesSystemsManagerType.SystemNotOpened:
                    {
                        throw new CustomExceptions.Entities.System.SystemNotOpenedException();
                    }
                // The not-added code for branding codes throws an exception whose name covers both
                // an existing code and a creation failure. The server reports the two cases with
                // one code.
                case (int)OnlineErrorCodesBrandingCodesManagerType.NotFound:
                    {
                        // The branding code manager's NotFound, NotAdded and NotValid codes map to
                        // three separate types in the BrandingCodes namespace.
                        throw new CustomExceptions.Entities.BrandingCodes.BrandingCodeNotFoundException();
                    }
                case (int)OnlineErrorCodesBrandingCodesManagerType.NotAdded:
                    {
                        throw new CustomExceptions.Entities.BrandingCodes.BrandingCodeAlreadyExistsOrCannotBeCreatedException();
                    }
                case (int)OnlineErrorCodesBrandingCodesManagerType.NotValid:
                    {
                        throw new CustomExceptions.Entities.BrandingCodes.BrandingCodeNotValidException();
                    }
                // The certificate core error throws the base certificate exception type. A handler
                // written for that base type may also see the more specific certificate exceptions
                // below, if they derive from it.
                case (int)OnlineErrorCodesCertificateType.CoreError:
                    {
                        throw new CustomExceptions.Certificates.Base.CertificateException();
                    }
                // Selecting valid DCS certificates and finding a certificate by ID are separate
                // codes of the certificate enum, and each has its own type.
                case (int)OnlineErrorCodesCertificateType.NoValidDCSCertificates:
                    {
                        throw new CustomExceptions.Certificates.CertificateSelectValidDCSCertificatesException();
                    }
                case (int)OnlineErrorCodesCertificateType.NotFound:
                    {
                        throw new CustomExceptions.Certificates.CertificateIDNotFoundException();
                    }
                // Client certificate codes come from their own enum. An invalid certificate and an
                // expired one raise different types.
                case (int)OnlineErrorCodesClientCertificateType.NotValid:
                    {
                        throw new CustomExceptions.Certificates.ClientCertificateNotValidException();
                    }
                case (int)OnlineErrorCodesClientCertificateType.IsExpired:
                    {
                        throw new CustomExceptions.Certificates.ClientCertificateIsExpiredException();
                    }
                // Reseller codes follow the customer codes above, including EmailNotValid. They
                // raise types in the Resellers namespace, so a reseller email error and a customer
                // email error arrive as different types.
                case (int)OnlineErrorCodesResellersManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.Resellers.ResellerNotCreatedException();
                    }
                case (int)OnlineErrorCodesResellersManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Resellers.ResellerNotFoundException();
                    }
                case (int)OnlineErrorCodesResellersManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Resellers.ResellerNotUpdatedException();
                    }
                case (int)OnlineErrorCodesResellersManagerType.EmailNotValid:
                    {
                        throw new CustomExceptions.Entities.Resellers.ResellerEmailNotValidException();
                    }
                // AA key manager codes. The NotAdded member maps to AAKeyNotCreatedException, so
                // the member name and the type name differ; search on both when tracing.
                case (int)OnlineErrorCodesAAKeysManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotDeletedException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotDisabled:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotDisabledException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotUpdatedException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotAdded:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotCreatedException();
                    }
                // Resetting the PIN/PUK tries, updating the PIN tries and updating the PUK tries
                // are three distinct codes with three distinct types.
                case (int)OnlineErrorCodesAAKeysManagerType.NotResetPINPUKTries:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotResetPINPUKTriesException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotPINTriesUpdated:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotPINTriesUpdatedException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotPUKTriesUpdated:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotPUKTriesUpdatedException();
                    }
                case (int)OnlineErrorCodesAAKeysManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotFoundException();
                    }
                // This code concerns the link between an installation and an AA key, and it raises
                // a type from the AAKeys namespace.
                case (int)OnlineErrorCodesAAKeysManagerType.InstallationNotAssignedToAAKey:
                    {
                        throw new CustomExceptions.Entities.AAKeys.InstallationNotAssignedToAAKeyException();
                    }
                // Creation failures for R keys throw exceptions from the AA key namespace, as do
                // the other R key codes below.
                case (int)OnlineErrorCodesRKeysManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.AAKeys.RKeyNotCreatedException();
                    }
                // This AA key label sits among R key labels. It raises the AA key type, while the
                // R key codes around it raise separate R key types from the same AAKeys namespace.
                case (int)OnlineErrorCodesAAKeysManagerType.OnlyNormalAAKeysCanBeDeleted:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyOnlyNormalAAKeysCanBeDeletedException();
                    }
                case (int)OnlineErrorCodesRKeysManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.AAKeys.RKeyNotDeletedException();
                    }
                case (int)OnlineErrorCodesRKeysManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.AAKeys.RKeyNotFoundException();
                    }
                // AA keys and R keys each have a NotPossibleToRegisterInDCS member. They are
                // separate labels with separate types, so a handler can tell which kind of key
                // failed to register.
                case (int)OnlineErrorCodesAAKeysManagerType.NotPossibleToRegisterInDCS:
                    {
                        throw new CustomExceptions.Entities.AAKeys.AAKeyNotPossibleToRegisterInDCSException();
                    }
                case (int)OnlineErrorCodesRKeysManagerType.NotPossibleToRegisterInDCS:
                    {
                        throw new CustomExceptions.Entities.AAKeys.RKeyNotPossibleToRegisterInDCSException();
                    }
                // Database failures are raised as the database manager's own exception type, not
                // one from the custom exception tree.
                case (int)OnlineErrorCodesDatabaseManagerException.DatabaseError:
                    {
                        // This type comes from the DatabaseManager library rather than the
                        // CustomExceptions tree used by most branches. It is built with no
                        // arguments, so no database detail passes through here.
                        throw new DatabaseManager.Exceptions.Base.DatabaseManagerException();
                    }
                // Transceiver-reader codes name the kind of record that could not be read. Each
                // record kind maps to one exception type.
                case (int)OnlineErrorCodesTransceiverReaderType.User:
                    {
                        // Example: a reply of (int)OnlineErrorCodesTransceiverReaderType.User
                        // throws TransceiverReaderUserException. The parameter is not read.
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderUserException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.Customer:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderCustomerException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.Installation:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderInstallationException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.System:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderSystemException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.ConfigurationData:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderConfigurationDataException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.BrandingCode:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderBrandingCodeException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.AAKey:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderAAKeyException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.SystemCYMENEXGenerator:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderSystemCYMENEXGeneratorException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.Downloader:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderDownloaderException();
                    }
                // This label comes from a separate bootloader reader enum, but its exception sits
                // with the other transceiver-reader exceptions.
                case (int)OnlineErrorCodesTransceiverReaderBootloaderType.Bootloader:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderBootloaderException();
                    }
                // The member is singular, SystemIDCard, while the exception is plural,
                // TransceiverReaderSystemIDCardsException. Use the plural name in catch blocks.
                case (int)OnlineErrorCodesTransceiverReaderType.SystemIDCard:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderSystemIDCardsException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.Firmware:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderFirmwareException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.ElectronicProduct:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderElectronicProductException();
                    }
                // Versions maps to the version-files exception and VersionsList maps to the
                // versions exception. The names are crossed on purpose, so keep the pairing as it
                // is when editing.
                case (int)OnlineErrorCodesTransceiverReaderType.Versions:
                    {
                        // Example: (int)OnlineErrorCodesTransceiverReaderType.Versions raises the
                        // version-files type. It does not raise
                        // TransceiverReaderVersionsException.
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderVersionFilesException();
                    }
                // VersionsList raises TransceiverReaderVersionsException. A handler that wants
                // both version codes must name both types.
                case (int)OnlineErrorCodesTransceiverReaderType.VersionsList:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderVersionsException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.UserRights:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderUserRightsException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.ElectronicKey:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderElectronicKeyException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.KeyGroup:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderKeyGroupException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.Cylinder:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderCylinderException();
                    }
                // This required-client-version reader code is separate from
                // ProgramVersionNotRequiredVersion in the Others enum further down. That code
                // raises a type under General.Others.
                case (int)OnlineErrorCodesTransceiverReaderType.ConfigurationRequiredClientVersion:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderConfigurationRequiredClientVersionException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.CKey:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderCKeyException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.MechanicalPosition:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderMechanicalPositionException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.KeyAccesses:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderKeyAccessesException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.BackupInformation:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderBackupInformationException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.BackupRequest:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderBackupRequestException();
                    }
                // The custom-task reader code comes from its own enum and throws the shared
                // custom-task reader exception.
                case (int)OnlineErrorCodesCustomTaskTransceiverReaderType.AllValuesNotEmpty:
                    {
                        // Its member name resembles CustomTaskRebuildBackupAllValuesNotEmpty near
                        // the end, but that code raises CustomTaskDataNotValidException instead.
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderCustomTaskException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.MarkingResults:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderMarkingResultsException();
                    }
                case (int)OnlineErrorCodesTransceiverReaderType.RemotePD:
                    {
                        throw new CustomExceptions.TransceiverReaders.TransceiverReaderRemotePDException();
                    }
                // Secure-firmware encryption-key codes cover keys that are not set and each stage
                // of loading key information. They map into the services encryption-keys
                // namespace.
                case (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotSet_EncryptionKeys:
                    {
                        // Example:
                        // (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotSet_EncryptionKeys
                        // throws EncryptionKeysNotSetException. Each NotLoad_ code below maps to a
                        // type named after the same step that appears in its member name.
                        throw new CustomExceptions.Services.EncryptionKeys.EncryptionKeysNotSetException();
                    }
                case (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotLoad_GetGenericInformation_EncryptionKeys:
                    {
                        throw new CustomExceptions.Services.EncryptionKeys.EncryptionKeysGetGenericInformationException();
                    }
                case (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotLoad_GetFunctionality_EncryptionKeys:
                    {
                        throw new CustomExceptions.Services.EncryptionKeys.EncryptionKeysGetFunctionalityException();
                    }
                case (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotLoad_GetLauncherSourceInformation_EncryptionKeys:
                    {
                        throw new CustomExceptions.Services.EncryptionKeys.EncryptionKeysGetLauncherSourceInformationException();
                    }
                case (int)OnlineErrorCodesSecureFirmwareKFwInformationType.NotLoad_GetSecureFirmwareKFwInformation_EncryptionKeys:
                    {
                        throw new CustomExceptions.Services.EncryptionKeys.EncryptionKeysGetSecureFirmwareKFwInformationException();
                    }
                // Downloader manager codes. The plain NotUpdated and NotDeleted codes are separate
                // from the IsAssigned variants below and raise separate types.
                case (int)OnlineErrorCodesDownloadersManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotCreatedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotFoundException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotDeletedException();
                    }
                // A failure to count downloaders by type has its own code and type, apart from the
                // NotFound code above.
                case (int)OnlineErrorCodesDownloadersManagerType.CountDownloadersByType:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersCountDownloadersByTypeException();
                    }
                // Downloader binary data has its own create, delete, find and update codes,
                // separate from the codes for the downloader record above.
                case (int)OnlineErrorCodesDownloadersManagerType.BinaryDataNotCreated:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotCreatedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.BinaryDataNotDeleted:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotDeletedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.BinaryDataNotFound:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotFoundException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.BinaryDataNotUpdated:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersBinaryDataNotUpdatedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.LastMinorVersionNotFound:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersLastMinorVersionNotFoundException();
                    }
                // The downloader IsAssigned variants separate a plain assignment from an
                // assignment through preselected products or CLIQ preparation. This lets the
                // client say which use blocks the update or delete.
                case (int)OnlineErrorCodesDownloadersManagerType.NotUpdated_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotUpdated_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForPreSelectedException();
                    }
                // Example: an update refused because of a CLIQ preparation assignment carries this
                // code, not the plain IsAssigned code, and raises its own type.
                case (int)OnlineErrorCodesDownloadersManagerType.NotUpdated_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotUpdatedIsAssignedForCLIQPreparationException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotDeleted_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotDeleted_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForPreSelectedException();
                    }
                case (int)OnlineErrorCodesDownloadersManagerType.NotDeleted_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersNotDeletedIsAssignedForCLIQPreparationException();
                    }
                // The downloader, bootloader and firmware enums each have a
                // BinaryCannotBeRestoredIntoTheSecureServer code, and each raises a type in its
                // own entity namespace.
                case (int)OnlineErrorCodesDownloadersManagerType.BinaryCannotBeRestoredIntoTheSecureServer:
                    {
                        throw new CustomExceptions.Entities.Downloaders.DownloadersBinaryCannotBeRestoredIntoTheSecureServerException();
                    }
                // Bootloader codes follow the downloader set, including the IsAssigned variants,
                // but their types live in the Bootloaders namespace.
                case (int)OnlineErrorCodesBootloadersManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotFoundException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotCreatedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotDeleted_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotDeleted_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForPreSelectedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotDeleted_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotDeletedIsAssignedForCLIQPreparationException();
                    }
                // Only BinaryDataNotCreated has a label for bootloader binary data. Unlike
                // downloaders and firmware, this switch has no bootloader binary delete, find or
                // update codes.
                case (int)OnlineErrorCodesBootloadersManagerType.BinaryDataNotCreated:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersBinaryDataNotCreatedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.BinaryCannotBeRestoredIntoTheSecureServer:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersBinaryCannotBeRestoredIntoTheSecureServerException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotUpdated_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotUpdated_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForPreSelectedException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotUpdated_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedIsAssignedForCLIQPreparationException();
                    }
                case (int)OnlineErrorCodesBootloadersManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Bootloaders.BootloadersNotUpdatedException();
                    }
                // CYMENEX generator manager codes raise types from the SystemCYMENEXGenerator
                // entity namespace. The validation codes for the same generator further down use
                // other namespaces.
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotUpdatedException();
                    }
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotCreatedException();
                    }
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotFoundException();
                    }
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NotInitialized:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotInitializedException();
                    }
                // NotInitialized and AlreadyInitialized are separate codes. A handler can
                // therefore tell an attempt on an uninitialised generator from a repeated
                // initialisation.
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.AlreadyInitialized:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorAlreadyInitializedException();
                    }
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NotReseted:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNotResetedException();
                    }
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.NextSystemToGenerateAlreadyExists:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException();
                    }
                // ReachedLimit is separate from the validation codes further down about values
                // bigger than the maximum possible value. The two sets raise unrelated types.
                case (int)OnlineErrorCodesSystemsCYMENEXManagerType.ReachedLimit:
                    {
                        throw new CustomExceptions.Entities.SystemCYMENEXGenerator.SystemCYMENEXGeneratorReachedLimitException();
                    }
                // System ID card manager codes. The two PIN code labels, not incremented and not
                // updated, raise distinct types.
                case (int)OnlineErrorCodesSystemIDCardsManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardNotCreatedException();
                    }
                case (int)OnlineErrorCodesSystemIDCardsManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardNotDeletedException();
                    }
                case (int)OnlineErrorCodesSystemIDCardsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardNotFoundException();
                    }
                case (int)OnlineErrorCodesSystemIDCardsManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardNotUpdatedException();
                    }
                case (int)OnlineErrorCodesSystemIDCardsManagerType.PINCodeNotIncremented:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardPINCodeNotIncrementedException();
                    }
                case (int)OnlineErrorCodesSystemIDCardsManagerType.PINCodeNotUpdated:
                    {
                        throw new CustomExceptions.Entities.SystemIDCards.SystemIDCardPINCodeNotUpdatedException();
                    }
                // This is the only online PIN code label. It raises a type under Online.PINCode,
                // separate from the token-key PIN codes in the authentication block.
                case (int)OnlineErrorCodesOnlinePINCode.AuthenticationCannotBeAuthenticated:
                    {
                        throw new CustomExceptions.Online.PINCode.OnlinePINCodeAuthenticationCannotBeAuthenticatedException();
                    }
                // Firmware manager codes. NotFound raises the singular FirmwareNotFoundException,
                // while most neighbours use the plural Firmwares prefix, so match the exact names.
                case (int)OnlineErrorCodesFirmwareManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotUpdatedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotCreatedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwareNotFoundException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedException();
                    }
                // FirmwaresByType is the firmware counterpart of the downloaders' count-by-type
                // code, and each raises its own type.
                case (int)OnlineErrorCodesFirmwareManagerType.FirmwaresByType:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresFirmwaresByTypeException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.BinaryDataNotCreated:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotCreatedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.BinaryDataNotDeleted:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotDeletedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.BinaryDataNotFound:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotFoundException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.BinaryDataNotUpdated:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresBinaryDataNotUpdatedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.LastMinorVersionNotFound:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresLastMinorVersionNotFoundException();
                    }
                // Both firmware and electronic products have ASICTypeNotValid and TypeNotValid
                // members. The four labels raise four distinct types.
                case (int)OnlineErrorCodesFirmwareManagerType.ASICTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresASICTypeNotValidException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresTypeNotValidException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotUpdated_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotUpdated_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForPreSelectedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotUpdated_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwareNotUpdatedIsAssignedForCLIQPreparationException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotDeleted_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotDeleted_IsAssigned_ForPreselected:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForPreSelectedException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.NotDeleted_IsAssigned_ForCLIQPreparation:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresNotDeletedIsAssignedForCLIQPreparationException();
                    }
                case (int)OnlineErrorCodesFirmwareManagerType.BinaryCannotBeRestoredIntoTheSecureServer:
                    {
                        throw new CustomExceptions.Entities.Firmwares.FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException();
                    }
                // Electronic product manager codes. Four more members of this enum are handled
                // among the firmware validation labels further down, so this block does not hold
                // every electronic product code.
                case (int)OnlineErrorCodesElectronicProductManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotFoundException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.CountElectronicProductsByType:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCountElectronicProductsByTypeException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotCreatedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotDeletedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsNotUpdatedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.LastVersionNotFound:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsLastVersionNotFoundException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.ASICTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsASICTypeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsTypeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.CreationModeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCreationModeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.RemotePDOptionsTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsRemotePDOptionsTypeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.CylinderMotorDriverNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCylinderMotorDriverNotValidException();
                    }
                // The motor driver type code shares its exception with the code just above.
                // Handlers cannot tell the two codes apart by exception type.
                case (int)OnlineErrorCodesElectronicProductManagerType.CylinderMotorDriverTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsCylinderMotorDriverNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.NotUpdated_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotUpdatedIsAssignedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.NotDeleted_IsAssigned:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductNotDeletedIsAssignedException();
                    }
                // The export error and the import error are separate codes and types. They are
                // unrelated to the CLIQ API import and export codes near the end.
                case (int)OnlineErrorCodesElectronicProductManagerType.ExportError:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsExportException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.ImportError:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsImportException();
                    }
                // Electronic key manager codes. AlreadyExported and AlreadyProgrammed are separate
                // states with separate types, a pair that several managers below also have.
                case (int)OnlineErrorCodesElectronicKeysManagerType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyTypeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotUpdatedException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotCreatedException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.AlreadyExported:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyNotDeletedException();
                    }
                case (int)OnlineErrorCodesElectronicKeysManagerType.AlreadyProgrammed:
                    {
                        throw new CustomExceptions.Entities.ElectronicKeys.ElectronicKeyKeyHasBeenAlreadyProgrammedException();
                    }
                // Remote PD manager codes follow the same pattern as electronic keys, including
                // the exported and programmed pair, with types in the RemotePDs namespace.
                case (int)OnlineErrorCodesRemotePDsManagerType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDTypeNotValidException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDNotFoundException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDNotCreatedException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.AlreadyExported:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDNotDeletedException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDNotUpdatedException();
                    }
                case (int)OnlineErrorCodesRemotePDsManagerType.AlreadyProgrammed:
                    {
                        throw new CustomExceptions.Entities.RemotePDs.RemotePDHasBeenAlreadyProgrammedException();
                    }
                // Key group manager codes. Besides the group's own exported state, two codes
                // report that keys in the group are already exported or already programmed.
                case (int)OnlineErrorCodesKeyGroupsManagerType.TypeNotValid:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupTypeNotValidException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupNotFoundException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupNotUpdatedException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupNotCreatedException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.AlreadyExported:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupHasBeenAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.ElectronicKeysAlreadyExported:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.ElectronicKeysAlreadyProgrammed:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupHasElectronicKeysAlreadyProgrammedException();
                    }
                case (int)OnlineErrorCodesKeyGroupsManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.KeyGroups.KeyGroupNotDeletedException();
                    }
                // This is the only version-manager code shown. It reports that a version record
                // was not found.
                case (int)OnlineErrorCodesVersionManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Versions.VersionNotFoundException();
                    }
                // Cylinder manager codes. Creation place, installed status, side type and
                // programming side each have their own code and type.
                case (int)OnlineErrorCodesCylindersManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderNotFoundException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.CreationPlaceNotValid:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderCreationPlaceNotValidException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.InstalledStatusNotValid:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderInstalledStatusNotValidException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.SideTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderSideTypeNotValidException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.AlreadyExported:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderNotDeletedException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.ProgrammingSideNotValid:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderProgrammingSideNotValidException();
                    }
                case (int)OnlineErrorCodesCylindersManagerType.AlreadyProgrammed:
                    {
                        throw new CustomExceptions.Entities.Cylinders.CylinderHasBeenAlreadyProgrammedException();
                    }
                // CKey manager codes. OnlyNormalCKeysCanBeDeleted parallels the AA key rule above
                // and raises its own type in the CKeys namespace.
                case (int)OnlineErrorCodesCKeysManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.CKeys.CKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.NormalCKeyNotCreated:
                    {
                        throw new CustomExceptions.Entities.CKeys.NormalCKeyNotCreatedException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.OnlyNormalCKeysCanBeDeleted:
                    {
                        throw new CustomExceptions.Entities.CKeys.OnlyNormalCKeysCanBeDeletedException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.NotDeleted:
                    {
                        throw new CustomExceptions.Entities.CKeys.CKeyNotDeletedException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.AlreadyExported:
                    {
                        throw new CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyExportedException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.NotUpdated:
                    {
                        throw new CustomExceptions.Entities.CKeys.CKeyNotUpdatedException();
                    }
                case (int)OnlineErrorCodesCKeysManagerType.AlreadyProgrammed:
                    {
                        throw new CustomExceptions.Entities.CKeys.CKeyHasBeenAlreadyProgrammedException();
                    }
                // Mechanical position codes. KeyCreationPlaceNotValid raises a type without the
                // MechanicalPosition prefix, although it is in that namespace.
                case (int)OnlineErrorCodesMechanicalPositionsManagerType.NotFound:
                    {
                        throw new CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotFoundException();
                    }
                case (int)OnlineErrorCodesMechanicalPositionsManagerType.KeyCreationPlaceNotValid:
                    {
                        throw new CustomExceptions.Entities.MechanicalPositions.KeyCreationPlaceNotValidException();
                    }
                case (int)OnlineErrorCodesMechanicalPositionsManagerType.NotCreated:
                    {
                        throw new CustomExceptions.Entities.MechanicalPositions.MechanicalPositionNotCreatedException();
                    }
                // Access-rights codes are kept apart from installation-rights and authentication
                // codes, so the client can tell missing permission from failed identity checks.
                case (int)OnlineErrorCodesOnlineAccessRights.Installation_Data:
                    {
                        throw new CustomExceptions.Online.Authorization.OnlineAccessRightsInstallationDataException();
                    }
                case (int)OnlineErrorCodesOnlineAccessRights.User_Data:
                    {
                        throw new CustomExceptions.Online.Authorization.OnlineAccessRightsUserDataException();
                    }
                // Both the access-rights enum and the installation-rights enum have a NotAllowed
                // member. They are different labels, and they raise types from different
                // namespaces.
                case (int)OnlineErrorCodesOnlineAccessRights.NotAllowed:
                    {
                        throw new CustomExceptions.Online.Authorization.OnlineAccessRightsNotAllowedException();
                    }
                case (int)OnlineErrorCodesOnlineAccessRights.AAKey_Data:
                    {
                        throw new CustomExceptions.Online.Authorization.OnlineAccessRightsAAKeyDataException();
                    }
                case (int)OnlineErrorCodesOnlineInstallationRights.NotAllowed:
                    {
                        throw new CustomExceptions.Online.InstallationAuthorization.OnlineInstallationRightsNotAllowedException();
                    }
                // The token-key authentication codes each have their own type: token not valid,
                // cannot be authenticated, PIN or PUK not valid, and PIN or PUK disabled.
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyNotValid:
                    {
                        throw new CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyCannotBeAuthenticated:
                    {
                        throw new CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyCannotBeAuthenticatedException();
                    }
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyPINNotValid:
                    {
                        throw new CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPINNotValidException();
                    }
                // The PUK-not-valid code throws an exception from the installation-authorization
                // namespace, unlike its sibling token-key codes. Catch blocks keyed on namespace
                // must take this into account.
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyPUKNotValid:
                    {
                        throw new CustomExceptions.Online.InstallationAuthorization.OnlineAuthenticationTokenKeyPUKNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyPINDisabled:
                    {
                        throw new CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPINDisabledException();
                    }
                case (int)OnlineErrorCodesOnlineAuthenticationType.TokenKeyPUKDisabled:
                    {
                        throw new CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPUKDisabledException();
                    }
                // CLIQ preparation manager codes. The first three raise CLIQPreparation types; the
                // downloader-not-defined and firmware-not-defined codes raise types under
                // Online.SecureServer.CLIQPreparation.
                case (int)OnlineErrorCodesCLIQPreparationManagerType.CustomElementTypeNotValid:
                    {
                        throw new CustomExceptions.CLIQPreparation.CLIQPreparationCustomElementTypeNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQPreparationManagerType.CustomMarkingAlreadyExists:
                    {
                        throw new CustomExceptions.CLIQPreparation.CLIQPreparationCustomMarkingAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesCLIQPreparationManagerType.CLIQPreparationCannotGetDownloaderFirmwaresToUse:
                    {
                        throw new CustomExceptions.CLIQPreparation.CLIQPreparationCannotGetDownloaderFirmwaresToUseException();
                    }
                case (int)OnlineErrorCodesCLIQPreparationManagerType.CLIQPreparationDownloaderNotDefined:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationDownloaderNotDefinedException();
                    }
                case (int)OnlineErrorCodesCLIQPreparationManagerType.CLIQPreparationFirmwareNotDefined:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationFirmwareNotDefinedException();
                    }
                // Search-marking codes mirror the customer search filter codes above but raise
                // types in the SearchMarkings namespace.
                case (int)OnlineErrorCodesSearchMarkingsManagerType.ElementTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.SearchMarkings.SearchMarkingsElementTypeNotValidException();
                    }
                case (int)OnlineErrorCodesSearchMarkingsManagerType.FilterLengthNotValid:
                    {
                        throw new CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterLengthNotValidException();
                    }
                case (int)OnlineErrorCodesSearchMarkingsManagerType.FilterContainsNotValidCharacters:
                    {
                        throw new CustomExceptions.Entities.SearchMarkings.SearchMarkingsFilterContainsNotValidCharactersException();
                    }
                // Validation codes start here. Several throw exceptions from a namespace other
                // than the enum they come from, so handlers should match on the exception type,
                // not on the enum family.
                case (int)OnlineErrorCodesOnlineValidationGeneral.NotInRange:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralNotInRangeException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.AACompanyCodeNotMatchWithSecureServerAACompanyCode:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralAACompanyCodeNotMatchException();
                    }
                // The member names a secure server database version error, while the thrown type
                // names a record version. Trace this code by the mapping, not by matching names.
                case (int)OnlineErrorCodesOnlineValidationGeneral.SecureServerDatabaseVersionError:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralRecordVersionNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.LanguageCodeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralLanguageCodeException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.AACompanyCodeIsUnknown:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralAACompanyCodeIsUnknown();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.CLIQCGIQCGKeyGroupNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralCLIQQkeyGrupNotValid();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.CLIQCGIQGGeneratorIDNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralCLIQQkeyIDNotValid();
                    }
                // This installation-rights ID field code raises the same type as
                // InstallationRightsIDFieldNotValid further down. A handler cannot tell the two
                // codes apart by type.
                case (int)OnlineErrorCodesOnlineValidationInstallationRights.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.InstallationRights.OnlineValidationInstallationRightsIDFieldException();
                    }
                // NullNotAllowed and ValueMustBeNull are opposite checks, and each has its own
                // type.
                case (int)OnlineErrorCodesOnlineValidationGeneral.NullNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralNullNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.ValueMustBeNull:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralValueMustBeNullException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.ProgramTypeNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralProgramTypeNotAllowedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.UserNotWorkingWithThisSystem:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralUserNotWorkingWithThisSystemException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.FCodeNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralFCodeNotAllowedException();
                    }
                // The member speaks of list boundaries, while the type speaks of a records range.
                case (int)OnlineErrorCodesOnlineValidationGeneral.RecordsListBoundariesNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralRecordsRangeNotValidException();
                    }
                // Example: a reply carrying this code throws the ToDateTime type. No dates travel
                // in the exception.
                case (int)OnlineErrorCodesOnlineValidationGeneral.ToDateTimeLaterThanFromDateTime:
                    {
                        throw new CustomExceptions.Online.Validation.General.OnlineValidationGeneralToDateTimeLaterThanFromDateTimeException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.StringNull:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesStringNullException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.StringLengthNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesStringLengthNotValidException();
                    }
                // Example: passing this code with parameter 16, an int boxed into object, throws
                // the byte-array length exception built from 16.
                case (int)OnlineErrorCodesOnlineValidationDataTypes.ByteArrayLengthNotValid:
                    {
                        // Only this branch reads the parameter, which must be a boxed int.
                        // Unboxing a null throws NullReferenceException, and unboxing any other
                        // boxed type throws InvalidCastException. Either of these replaces the
                        // intended validation exception.
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesByteArrayLengthNotValidException((int)parameter);
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.BooleanValue:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesBooleanValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.Int32Value:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesInt32ValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.ShortValue:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesShortValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.StringIsEmpty:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesStringEmptyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.MinValue:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesMinValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.DateTimeValue:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesDateTimeValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDataTypes.TimeValue:
                    {
                        throw new CustomExceptions.Online.Validation.DataTypes.OnlineValidationDataTypesTimeValueException();
                    }
                // The get-field-value codes separate ID field, encoding and decoding failures,
                // each with its own type.
                case (int)OnlineErrorCodesGetFieldValuesType.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.GetFieldValues.OnlineValidationGetFieldValueIDFieldNotValidException();
                    }
                case (int)OnlineErrorCodesGetFieldValuesType.Encoding:
                    {
                        throw new CustomExceptions.Online.Validation.GetFieldValues.OnlineValidationGetFieldValueEncodingException();
                    }
                case (int)OnlineErrorCodesGetFieldValuesType.Decoding:
                    {
                        throw new CustomExceptions.Online.Validation.GetFieldValues.OnlineValidationGetFieldValueDecodingException();
                    }
                // The general Tokens code raises the plain token-not-valid type. The
                // disaster-recovery and paper-keys token codes below have their own types.
                case (int)OnlineErrorCodesOnlineValidationTokensType.Tokens:
                    {
                        throw new CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenNotValidException();
                    }
                // Disaster-recovery token codes distinguish a token that must be the master AA key
                // from one that only has to be an AA key.
                case (int)OnlineErrorCodesOnlineValidationTokensType.TokenInDisasterRecoveryModeMustBeTheMasterAAKey:
                    {
                        throw new CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeTheMasterAAKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationTokensType.TokenInDisasterRecoveryModeMustBeAAKey:
                    {
                        throw new CustomExceptions.Online.Validation.Tokens.OnlineValidationTokenMustBeAAKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationTokensType.AccessTokenForUsingPaperKeysNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Tokens.OnlineValidationAccessTokenForUsingPaperKeysNotValidException();
                    }
                // AA key validation codes alternate between the users enum and the AA keys enum.
                // In this run, each thrown type's namespace follows its enum: Users codes raise
                // Users types and AAKeys codes raise AAKeys types.
                case (int)OnlineErrorCodesOnlineValidationUsers.AAKeysIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysIDAAKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.AAKeysNotIssuable:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysNotIssuableException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.AAKeysKeyNotIssuedToUser:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysAAKeyNotIssuedToUserException();
                    }
                // Both the users enum and the AA keys enum have an AAKeysIDFieldNotValid member.
                // They are separate labels with separate types, so a handler must name both types
                // to cover both codes.
                case (int)OnlineErrorCodesOnlineValidationAAKeys.AAKeysIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.MasterAndReplacementAAKeyCannotBeEnabledDisabled:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.AAKeysAAKeyNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.AAKeysCannotBeProgrammedBecauseItIsMarkedAsDeleted:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.AAKeysAAKeyIsNotNormalAAKeyForProgramming:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysAAKeyIsNotNormalAAKeyForProgrammingException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.AAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammed:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException();
                    }
                // The replacement-process and paper-keys OTP codes are split between the users and
                // AA keys enums and exception namespaces. Each code still has its own exception
                // type.
                case (int)OnlineErrorCodesOnlineValidationUsers.TokenInDisasterRecoveryModeReplacementProcessOTPEmptyOrNull:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.TokenInDisasterRecoveryModeReplacementProcessOTPCharactersNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessOTPLenghtNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessCurrentMasterNotAssignedToThisUser:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessTokenKeyIsNotTheReplacementKey:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessSessionContextDataStateNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessOTPDoesNotMatch:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException();
                    }
                // Reaching the maximum OTP attempts has its own code. The time-expiry codes for
                // the same processes are handled far below and raise session types instead.
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessOTPMaxAttempsReached:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModePaperKeysSessionContextDataStateNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysSessionContextDataStateNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModePaperKeysOTPMaxAttempsReached:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPMaxAttempsReachedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.TokenInDisasterRecoveryModePaperKeysOTPDoesNotMatch:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPDoesNotMatchException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.TokenInDisasterRecoveryModePaperKeysOTPEmptyOrNull:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPEmptyOrNullException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.TokenInDisasterRecoveryModePaperKeysOTPCharactersNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationPaperKeysOTPCharactersNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModePaperKeysOTPLenghtNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AAKeys.OnlineValidationPaperKeysOTPLenghtNotValidException();
                    }
                // R key validation codes mirror the AA key ones above: not valid, not normal for
                // programming, marked as deleted and already programmed.
                case (int)OnlineErrorCodesOnlineValidationRKeys.RKeyNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRKeys.RKeyIsNotNormalRKeyForProgramming:
                    {
                        throw new CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysRKeyIsNotNormalRKeyForProgrammingException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRKeys.RKeyCannotBeProgrammedBecauseItIsMarkedAsDeleted:
                    {
                        throw new CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRKeys.RKeyCannotBeProgrammedBecauseItIsItIsAlreadyProgrammed:
                    {
                        throw new CustomExceptions.Online.Validation.RKeys.OnlineValidationRKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAuthentication.PINPUKLengthNotValid:
                    {
                        // The PIN/PUK length code throws an exception from the customers
                        // validation namespace, not the authentication one.
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationAuthenticationPINPUKLengthNotValidException();
                    }
                // Unlike the PIN/PUK length code above, this authentication validation code raises
                // a type from the Authentication validation namespace.
                case (int)OnlineErrorCodesOnlineValidationAuthentication.AssignedToKeyUserNotMatchesKeyType:
                    {
                        throw new CustomExceptions.Online.Validation.Authentication.OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType();
                    }
                // The username, password, user ID and field ID checks are separate codes with
                // separate types.
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersUsernameException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.PasswordIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersPasswordException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDUserException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.FieldIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserTypeNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserTypeNotAllowedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotReceiveKey:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotReceiveKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserDoesNotHaveKey:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserDoesNotHaveKeyException();
                    }
                // An existing username raises this validation type, separate from the username
                // policy codes below.
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameAlreadyExist:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserUsernameAlreadyExistException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotEnableDisableHimself:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserCannotEnableDisableHimselfException();
                    }
                // Deleting a user who still has a key assigned is reported by this code. The other
                // user-deletion codes below, about systems and publishing, raise types named for
                // systems.
                case (int)OnlineErrorCodesOnlineValidationUsers.Users_CannotDeleteUserWithKeyAssigned:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationCannotDeleteUserWithKeyAssignedException();
                    }
                // Username policy codes throw exceptions from the users services namespace, so the
                // same policy exceptions reach the caller whether the check fails locally or on
                // the server.
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameEmpty:
                    {
                        throw new CustomExceptions.Services.UsersServices.UsernameValidationPolicy.UsernameValidationPolicyEmptyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameStartWithWhitespacesNotAllowed:
                    {
                        throw new CustomExceptions.Services.UsersServices.UsernameValidationPolicy.UsernameValidationPolicyStartWithWhiteSpacesException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameTooShort:
                    {
                        throw new CustomExceptions.Services.UsersServices.UsernameValidationPolicy.UsernameValidationPolicyTooShortException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UsernameInvalidCharacter:
                    {
                        throw new CustomExceptions.Services.UsersServices.UsernameValidationPolicy.UsernameValidationPolicyInvalidCharactersException();
                    }
                // The user rights ID and contact-item checks come from the users validation enum.
                // The contact-item codes here are separate from the contact-information manager
                // codes near the top.
                case (int)OnlineErrorCodesOnlineValidationUsers.UserRightsIDNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUsersUserRightIDNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemGuidNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemGuidNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemTypeNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemTypeNotAllowedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemNameNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemNameNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemValueNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemValueNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoItemPrefixCodeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemPrefixCodeNotValidException();
                    }
                // This validation email code is distinct from the manager's ErrorEmail code near
                // the top, and the two raise different types.
                case (int)OnlineErrorCodesOnlineValidationUsers.UserContactInfoErrorEmail:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationUserContactInformationItemErrorEmailException();
                    }
                // Systems validation codes are mixed with users-enum codes whose types are named
                // OnlineValidationSystems but live in the Users namespace. Types in the Systems
                // namespace come only from systems-enum labels.
                case (int)OnlineErrorCodesOnlineValidationSystems.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.SystemIDNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDSystemException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.CYMENEXNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsCYMENEXNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.InstallationDoesNotAllowToAutogenerateCYMENEX:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.InstallationDoesNotAllowToUseIDCardsToExtractCYMENEX:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.IDInstallationForNewSystemNotAllowed:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.SecureCardNotDefinedButNeeded:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsSecureCardNotDefinedButNeededException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystems.IDCardNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsIDCardNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotBeDeletedSystemsOfThisInstallation:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedSystemsOfThisInstallationException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotBeDeletedBecauseAlreadyPublished:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseAlreadyPublishedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotBeDeletedUSersWorkingWithIt:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedUSersWorkingWithItException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUsers.UserCannotBeDeletedBecauseThereIsAPublishingRequest:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemsUserCannotBeDeletedBecauseThereIsAPublishingRequestException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystems.PrefixCannotContainNonAlphanumericCharacters:
                    {
                        throw new CustomExceptions.Online.Validation.Systems.OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException();
                    }
                // This system code shares its wording with a backup code below, but the two throw
                // different exception types. A handler must catch both if it wants to cover every
                // "being backed up" case.
                case (int)OnlineErrorCodesOnlineValidationSystems.SystemBeingBackedUpAtThisMoment:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationSystemsSystemBeingBackedUpAtThisMomentException();
                    }
                // The name ending in Exception is an enum member, not a type. The exception it
                // maps to lives in the Backups namespace.
                case (int)OnlineErrorCodesOnlineValidationSystems.SystemBeingRequestedToBePublishedException:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationSystemsSystemBeingRequestedToBePublishedException();
                    }
                // Installation validation codes. Below, FactoryInstallationCannotBeEnabledDisabled
                // and InstallationIsNotFactoryInstallation are opposite conditions with separate
                // types.
                case (int)OnlineErrorCodesOnlineValidationInstallations.IDInstallationNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationsIDInstallationException();
                    }
                case (int)OnlineErrorCodesOnlineValidationInstallations.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationInstallations.TypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationsTypeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationInstallations.InstallationNameAlreadyExists:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationsInstallationNameAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesOnlineValidationInstallations.FactoryInstallationCannotBeEnabledDisabled:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException();
                    }
                case (int)OnlineErrorCodesOnlineValidationInstallations.InstallationIsNotFactoryInstallation:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationInstallationIsNotTheFactoryInstallationException();
                    }
                // The reseller and customer validation enums each have their own IDFieldNotValid
                // member. The labels differ in value and the types differ in namespace.
                case (int)OnlineErrorCodesOnlineValidationResellers.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Resellers.OnlineValidationResellersIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCustomers.IDCustomerNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDCustomerException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCustomers.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCustomers.CustomerNotValidOrNotAllowedForThisInstallation:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCustomers.ErrorEmail:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCustomersErrorEmailException();
                    }
                // This raises the same type as this enum's IDFieldNotValid label above: two codes,
                // one exception type.
                case (int)OnlineErrorCodesOnlineValidationInstallationRights.InstallationRightsIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.InstallationRights.OnlineValidationInstallationRightsIDFieldException();
                    }
                // Enrolment validation checks the F code, the key group and the key UID with
                // separate codes.
                case (int)OnlineErrorCodesOnlineValidationEnrolment.FCodeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Enrolment.OnlineValidationEnrolmentFCodeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationEnrolment.KeyGroupNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Enrolment.OnlineValidationEnrolmentKeyGroupNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationEnrolment.KeyUIDNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Enrolment.OnlineValidationEnrolmentKeyUIDNotValidException();
                    }
                // Setup option validation has one code for the computer ID and one ID-field code
                // for each of the computer and user scopes.
                case (int)OnlineErrorCodesOnlineValidationSetupOptions.IDComputerNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.SetupOptions.OnlineValidationSetupOptionsIDComputerNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationComputerSetupOptions.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.SetupOptions.OnlineValidationComputerSetupOptionsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationUserSetupOptions.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.SetupOptions.OnlineValidationUserSetupOptionsIDFieldException();
                    }
                // Two of the three preselected-product codes raise types in the Installations
                // validation namespace. Only NotValid raises a type under
                // PreselectedElectronicProducts.
                case (int)OnlineErrorCodesOnlineValidationPreselectedElectronicProducts.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationPreselectedElectronicProducts.NotValid:
                    {
                        throw new CustomExceptions.Online.Validation.PreselectedElectronicProducts.OnlineValidationPreselectedElectronicProducNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationPreselectedElectronicProducts.TypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Installations.OnlineValidationPreselectedElectronicProductTypeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAutomaticBackupSettings.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AutomaticBackupSettings.OnlineValidationAutomaticBackupSettingsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDCSSettings.URLNotFinishWithRightCharacter:
                    {
                        throw new CustomExceptions.Online.Validation.DCSSettings.OnlineValidationDCSURLNotFinishWithRightCharacterException();
                    }

                // The electronic product ID code comes from the electronic products validation
                // enum. ExportOptionsNotValid further down is the only other label from that enum.
                case (int)OnlineErrorCodesOnlineValidationElectronicProducts.IDElectronicProductNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicProducts.OnlineValidationElectronicProductsIDElectronicProductException();
                    }
                // Codes from the singular OnlineErrorCodesOnlineValidationFirmware enum raise
                // types named OnlineValidationElectronicProducts. All of them live in the
                // Firmwares namespace except AuditRepeatTimeNotValid, which uses the
                // ElectronicProducts namespace.
                case (int)OnlineErrorCodesOnlineValidationFirmware.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.BatteryStatusNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsBatteryStatusNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.ShutdownTimeoutNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsShutdownTimeoutNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.AuditRepeatTimeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicProducts.OnlineValidationElectronicProductsAuditRepeatTimeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.NumberOfTimeWindowsNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.DelayLockTimeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsDelayLockTimeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.FeatyreNotAvailableForThisElectronicProductType:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.KeyHardTryNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsKeyHardTryNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.KeyGoodIndidicationDelayNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.KeyBadIndidicationDelayNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException();
                    }
                // These electronic-product manager codes sit among firmware validation cases. Only
                // the label values matter, so their position does not affect matching.
                case (int)OnlineErrorCodesElectronicProductManagerType.FirmwareNotAssigned:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareNotAssignedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.FirmwareTypeAssignedNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsFirmwareTypeAssignedNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.DownloaderNotAssigned:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderNotAssignedException();
                    }
                case (int)OnlineErrorCodesElectronicProductManagerType.DownloaderTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.ElectronicProducts.ElectronicProductsDownloaderTypeNotValidException();
                    }
                // MotorDriverIsNotCorrect here and MotorDriverNotValid below are two firmware
                // validation codes with two types. Both are separate from the electronic product
                // manager's CylinderMotorDriver codes.
                case (int)OnlineErrorCodesOnlineValidationFirmware.MotorDriverIsNotCorrect:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsMotorDriverIsNotCorrectException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.MotorDirectionNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsMotorDirectionNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.MotorHardTryNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsMotorHardTryNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.NumberOfPulsesNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsNumberOfPulsesNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.PulseLengthNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsPulseLengthNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.DelayBetweenPulsesNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.NumberOfTriesNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsNumberOfTriesNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.DelayBetweenTriesNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsDelayBetweenTriesNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.LowForceTailLengthNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsLowForceTailLengthNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.PulseDelayNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsPulseDelayNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.MotorDriverNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsMotorDriverNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmware.ExternalMemoryNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationElectronicProductsExternalMemoryNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationElectronicProducts.ExportOptionsNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicProducts.OnlineValidationElectronicProductsExportOptionsNotValidException();
                    }
                // Several CYMENEX generator validation codes throw exceptions from the users
                // validation namespace, while others use the CYMENEX generator namespace.
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.NumDigitsMustBiggerThanZero:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.CurrentCounterMustBeBiggerOrEqualToStartingCounter:
                    {
                        // This code and the non-alphanumeric prefix code are the only generator
                        // validation codes whose types sit in the SystemCYMENEXGenerator
                        // namespace.
                        throw new CustomExceptions.Online.Validation.SystemCYMENEXGenerator.OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException();
                    }
                // The limit of 15 appears only in the member and type names. This method does no
                // length arithmetic; it only maps the code.
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.PrefixLengthPlusNumDigitsBiggerThan15CharactersLong:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.PrefixCannotBeEmpty:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.PrefixCannotContainWhiteSpaces:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.CurrentValueBiggerThanMaximumPossibleValue:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.StartingValueBiggerThanMaximumPossibleValue:
                    {
                        throw new CustomExceptions.Online.Validation.Users.OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException();
                    }
                case (int)OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator.PrefixCannotContainNonAlphanumericCharacters:
                    {
                        throw new CustomExceptions.Online.Validation.SystemCYMENEXGenerator.OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException();
                    }
                // Downloader validation codes. The bootloader ID, bootloader filename and firmware
                // filename types below also live in this Downloaders namespace.
                case (int)OnlineErrorCodesOnlineValidationDownloaders.IDDownloaderNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationDownloadersIDDownloaderException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDownloaders.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationDownloadersIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDownloaders.BinaryDataNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationDownloadersBinaryDataNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationDownloaders.FilenameNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationDownloadersFilenameNotValidException();
                    }
                // Bootloader validation types are split between the Downloaders and Bootloaders
                // namespaces. A handler meant for all bootloader validation errors has to name
                // types from both.
                case (int)OnlineErrorCodesOnlineValidationBootloaders.IDBootloaderNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationBootloadersIDBootloaderException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBootloaders.BootloaderBinaryDataNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Bootloaders.OnlineValidationBootloadersBinaryDataNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBootloaders.BootloaderFilenameNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationBootloadersFilenameNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBootloaders.TypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Bootloaders.OnlineValidationBootloadersBootloaderTypeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBootloaders.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Bootloaders.OnlineValidationBootloadersIDFieldException();
                    }
                // This plural enum, OnlineErrorCodesOnlineValidationFirmwares, is different from
                // the singular one above. Only its filename type is outside the Firmwares
                // namespace.
                case (int)OnlineErrorCodesOnlineValidationFirmwares.IDFirmwareNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationFirmwaresIDFirmwareException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmwares.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationFirmwaresIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmwares.BinaryDataNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationFirmwaresBinaryDataNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmwares.FilenameNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Downloaders.OnlineValidationFirmwaresFilenameNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationFirmwares.TypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Firmwares.OnlineValidationFirmwaresFirmwareTypeNotValidException();
                    }
                // Cylinder validation codes. MaxNumCylindersExceeded, SetTypeError and IsProduced
                // raise types without the Exception suffix.
                case (int)OnlineErrorCodesOnlineValidationCylinders.IDCylinderNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Cylinders.OnlineValidationCylindersIDCylinderException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCylinders.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Cylinders.OnlineValidationCylindersIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCylinders.MaxNumCylindersExceeded:
                    {
                        throw new CustomExceptions.Online.Validation.Cylinders.OnlineValidationMaxNumCylindersExceeded();
                    }
                case (int)OnlineErrorCodesOnlineValidationCylinders.SetTypeError:
                    {
                        throw new CustomExceptions.Online.Validation.Cylinders.OnlineValidationCylindersSetTypeError();
                    }
                case (int)OnlineErrorCodesOnlineValidationCylinders.IsProduced:
                    {
                        throw new CustomExceptions.Online.Validation.Cylinders.OnlineValidationCylindersIsProduced();
                    }
                case (int)OnlineErrorCodesOnlineValidationCylinders.CannotBeProgrammedBecauseSideIsAlreadyProgrammed:
                    {
                        // This exception lives under an OnlineValidation namespace, not
                        // Online.Validation, so it is caught outside the usual validation catch
                        // blocks.
                        throw new CustomExceptions.OnlineValidation.Cylinders.OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException();
                    }
                // Key group validation codes. Two of them report conditions on an existing group,
                // an applied type and keys already programmed or with identity, each with its own
                // type.
                case (int)OnlineErrorCodesOnlineValidationKeyGroups.IDKeyGroupNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.KeyGroups.OnlineValidationKeyGroupsIDKeyGroupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationKeyGroups.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.KeyGroups.OnlineValidationKeyGroupsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationKeyGroups.KeyGroupTypeAlreadyApplied:
                    {
                        throw new CustomExceptions.Online.Validation.KeyGroups.OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationKeyGroups.SomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentity:
                    {
                        throw new CustomExceptions.Online.Validation.KeyGroups.OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException();
                    }
                // Electronic key validation codes. The CLIQGO code below comes from the general
                // validation enum but raises a type from the ElectronicKeys namespace.
                case (int)OnlineErrorCodesOnlineValidationElectronicKeys.IDElectronicKeyNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicKeys.OnlineValidationElectronicKeysIDElectronicKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationElectronicKeys.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicKeys.OnlineValidationElectronicKeysIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationGeneral.CLIQGOElectronicKeyNotValidForThisSystem:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicKeys.OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException();
                    }
                case (int)OnlineErrorCodesOnlineValidationElectronicKeys.CannotBeProgrammedBecauseItIsAlreadyProgrammed:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicKeys.OnlineValidationElectronicKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException();
                    }
                // The remote PD programmed-IFID code raises a type from the ElectronicKeys
                // namespace, while the other remote PD validation codes raise RemotePDs types.
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.ProgrammedIfidNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.ElectronicKeys.OnlineValidationRemotePDsIDRemotePDException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.RemotePDs.OnlineValidationRemotePDsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.CannotBeProgrammedBecauseAlreadyProgrammed:
                    {
                        throw new CustomExceptions.Online.Validation.RemotePDs.OnlineValidationRemotePDCannotBeProgrammedBecauseIsAlreadyProgrammedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.ProgrammedIfidCanOnlyExistsInCWMSystems:
                    {
                        throw new CustomExceptions.Online.Validation.RemotePDs.OnlineValidationRemotePDRemotePDCanOnlyExistsInCWMSystemsException();
                    }
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.ProgrammedIfidAPITooOld:
                    {
                        throw new CustomExceptions.Online.Validation.RemotePDs.OnlineValidationRemotePDAPITooOldException();
                    }
                // The member is CannotBeExported_IsNotPrepared, but the type names only the
                // not-prepared state.
                case (int)OnlineErrorCodesOnlineValidationRemotePDs.CannotBeExported_IsNotPrepared:
                    {
                        throw new CustomExceptions.Online.Validation.RemotePDs.OnlineValidationRemotePDIsNotPreparedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationMechanicalPositions.IDMechanicalPositionNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.MechanicalPositions.OnlineValidationMechanicalPositionsIDMechanicalPositionException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCKeys.IDCKeyNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CKeys.OnlineValidationCKeysIDCKeyException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCKeys.IDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CKeys.OnlineValidationCKeysIDFieldException();
                    }
                // CLIQ preparation validation codes. The marking-empty and marking-characters
                // codes raise types from the Customers validation namespace; the rest raise
                // CLIQPreparation types.
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.ElementTypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationElementTypeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.MarkingEmptyOrNull:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingEmptyOrNullException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.MarkingCharactersNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Customers.OnlineValidationCLIQPreparationMarkingCharactersException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.SettingsIDFieldNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationSettingsIDFieldException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.MarkingMaximumLength:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationMarkingLengthTooLongException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.SettingsBootloaderNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationSettingsBootloaderNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.SettingsDownloaderNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationSettingsDownloaderNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCLIQPreparation.SettingsFirmwareNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.CLIQPreparation.OnlineValidationCLIQPreparationSettingsFirmwareNotValidException();
                    }
                // This is the only audit-event validation label. It is distinct from the audit
                // events manager's TypeNotValid near the top, which raises an Entities type.
                case (int)OnlineErrorCodesOnlineValidationAuditEvents.AuditEventTypeNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.AuditEvents.OnlineValidationAuditEventsAuditEventTypeNotValidException();
                    }
                // Publishing validation codes. A third member of this enum,
                // ThereAreCylindersInLOALDynamicKeyAndNotProgrammed, is handled near the end and
                // raises an Entities.Publishing type.
                case (int)OnlineErrorCodesOnlineValidationPublishings.UserCannotBePublishSystemsOfThisInstallation:
                    {
                        throw new CustomExceptions.Online.Validation.Publishing.OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallationException();
                    }
                case (int)OnlineErrorCodesOnlineValidationPublishings.IDRequestNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Publishing.OnlineValidationPublishRequestIDNotValidException();
                    }
                // Backup validation codes. Backup-side and restore-side conditions are separate
                // codes with separate types in the Backups namespace.
                case (int)OnlineErrorCodesOnlineValidationBackups.UserCannotRequestSystemBackupBecaseWorkingWithASystem:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystemException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemStillOpenedBySomeUsers:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationBackupsSystemStillOpenedBySomeUsersException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingBackedUpAtThisMoment:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationBackupsSystemBeingBackedUpAtThisMomentException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRequestedToBePublished:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationBackupsSystemBeingRequestedToBePublishedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.RequestIDNotValid:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationBackupRequestIDNotValidException();
                    }
                // Restore codes start here. Each mirrors a backup condition above but raises a
                // type with Restore in its name.
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredUpAtThisMoment:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredToBePublished:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationRestoreBackupsSystemBeingRequestedToBePublishedException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredStillOpenedBySomeUsers:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsersException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredBackedUpAtThisMoment:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMomentException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredSystemRequestExists:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationRestoreBackupsSystemRequestExistsException();
                    }
                case (int)OnlineErrorCodesOnlineValidationBackups.UserCannotRequestSystemRestoreBecaseWorkingWithASystem:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystemException();
                    }
                // This systems-enum code raises a type from the Backups validation namespace, like
                // the two systems-enum labels earlier.
                case (int)OnlineErrorCodesOnlineValidationSystems.SystemSendingUsefulDataIsInUse:
                    {
                        throw new CustomExceptions.Online.Validation.Backups.OnlineValidationSystemsSystemInUseException();
                    }
                // Edit-conflict and out-of-date codes let the client choose between merging
                // changes and reloading the record before saving again.
                case (int)OnlineErrorCodesOnlineEdit.Conflict:
                    {
                        throw new CustomExceptions.Online.Edit.OnlineEditConflictException();
                    }
                case (int)OnlineErrorCodesOnlineEdit.RecordOutOfDate:
                    {
                        throw new CustomExceptions.Online.Edit.OnlineEditRecordOutOfDateException();
                    }
                // Session codes for generating, getting, updating, listing and deleting sessions
                // each map to their own type in the OnlineSession namespace.
                case (int)OnlineErrorCodesOnlineSession.GenerateSessionInformation:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionGenerateSessionInformationException();
                    }
                case (int)OnlineErrorCodesOnlineSession.GetSessionInformation:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionGetSessionInformationException();
                    }
                case (int)OnlineErrorCodesOnlineSession.DeleteUserSessions:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionDeleteUserSessionsException();
                    }
                case (int)OnlineErrorCodesOnlineSession.DeleteSession:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionDeleteSessionException();
                    }
                // The backup storage manager has its own CannotLoadConfigurationFile code near the
                // end, with a type different from the session configuration-file type below.
                case (int)OnlineErrorCodesOnlineSession.SessionTypeNotValid:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionSessionTypeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineSession.LoadConfigurationFile:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionLoadConfigurationFileException();
                    }
                // Access-token and refresh-token expiry have separate exceptions, so the client
                // can refresh a short-lived token and only ask for a new login when the refresh
                // token has also expired.
                case (int)OnlineErrorCodesOnlineSession.AccessTokenExpired:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionAccessTokenExpiredException();
                    }
                case (int)OnlineErrorCodesOnlineSession.RefreshTokenExpired:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionRefreshTokenExpiredException();
                    }
                case (int)OnlineErrorCodesOnlineSession.UpdateSessionInformation:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionUpdateSessionInformationException();
                    }
                // A requirement for administrator rights is reported as a session type, not as one
                // of the access-rights types from the authorization block.
                case (int)OnlineErrorCodesOnlineSession.AdministratorRightsRequired:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionAdministratorRightsRequiredException();
                    }
                case (int)OnlineErrorCodesOnlineSession.GetSessionList:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionGetSessionListException();
                    }
                // These two OTP expiry codes come from the AA key validation enum but throw
                // session exceptions.
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModeReplacementProcessOTPTimeExpired:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionMasterAAKeyReplacementTimeExpiredException();
                    }
                case (int)OnlineErrorCodesOnlineValidationAAKeys.TokenInDisasterRecoveryModePaperKeysOTPTimeExpired:
                    {
                        throw new CustomExceptions.Online.OnlineSession.OnlineSessionPaperKeysTimeExpiredException();
                    }
                // Enrolment adding and removing codes come from an enum separate from the
                // enrolment validation enum above.
                case (int)OnlineErrorCodesOnlineEnrolment.Adding:
                    {
                        throw new CustomExceptions.Online.Enrolment.OnlineEnrolmentAddingException();
                    }
                case (int)OnlineErrorCodesOnlineEnrolment.Removing:
                    {
                        throw new CustomExceptions.Online.Enrolment.OnlineEnrolmentRemovingException();
                    }
                // Codes from the Others enum raise types under General.Others. The phone prefix
                // code below comes from the customers validation enum but also raises a
                // General.Others type.
                case (int)OnlineErrorCodesOthers.InvalidCOMPort:
                    {
                        throw new CustomExceptions.General.Others.COMPortNotValidException();
                    }
                case (int)OnlineErrorCodesOthers.InvalidCOMPortSpeed:
                    {
                        throw new CustomExceptions.General.Others.COMPortSpeedNotValidException();
                    }
                case (int)OnlineErrorCodesOthers.TimeZoneError:
                    {
                        throw new CustomExceptions.General.Others.TimeZoneNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineValidationCustomers.PhonePrefixNotValid:
                    {
                        throw new CustomExceptions.General.Others.PhonePrefixNotValidException();
                    }
                // The main program version check and the preparation app version check are
                // separate codes and types, so a handler knows which program's version was
                // rejected.
                case (int)OnlineErrorCodesOthers.ProgramVersionNotRequiredVersion:
                    {
                        throw new CustomExceptions.General.Others.ClientProgramVersionIsNotTheRequiredVersionException();
                    }
                case (int)OnlineErrorCodesOthers.PreparationAppProgramVersionNotRequiredVersion:
                    {
                        throw new CustomExceptions.General.Others.ClientPreparationProgramVersionIsNotTheRequiredVersionException();
                    }
                // Maintenance mode has its own type, and like most branches it is built without
                // the code.
                case (int)OnlineErrorCodesOthers.CurrentlyOnMaintenanceMode:
                    {
                        throw new CustomExceptions.General.Others.ServerIsInMaintenanceModeException();
                    }
                case (int)OnlineErrorCodesOnlineGeneral.SetURLParameterError:
                    {
                        throw new CustomExceptions.Online.General.OnlineSetURLParameterException();
                    }
                case (int)OnlineErrorCodesOthers.ExportSIQFileError:
                    {
                        throw new CustomExceptions.General.Others.ExportSIQFileException();
                    }
                // Here the enum member is named DCSCertificateNotFoundException, and the thrown
                // type is DCSCertificateNotFoundExceptionException, with the suffix doubled; copy
                // it exactly.
                case (int)OnlineErrorCodesDCS.DCSCertificateNotFoundException:
                    {
                        throw new CustomExceptions.DCS.DCSCertificateNotFoundExceptionException();
                    }
                // Each RR_ member raises its own type in DCS.DCSRequestResult, so the request
                // result is carried by the type alone.
                case (int)OnlineErrorCodesDCSRequestResult.RR_Forbidden:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultForbiddenException();
                    }
                case (int)OnlineErrorCodesDCSRequestResult.RR_BadRequest:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultBadRequestException();
                    }
                case (int)OnlineErrorCodesDCSRequestResult.RR_UriNotFound:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultURINotFoundException();
                    }
                case (int)OnlineErrorCodesDCSRequestResult.RR_MethodNotAllowed:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultMethodNotAllowedException();
                    }
                case (int)OnlineErrorCodesDCSRequestResult.RR_InternalServerError:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultInternalServerErrorException();
                    }
                case (int)OnlineErrorCodesDCSRequestResult.RR_UnsupportedMediaType:
                    {
                        throw new CustomExceptions.DCS.DCSRequestResult.DCSResultUnsupportedMediaTypeException();
                    }
                // Secure server codes start here, grouped by area: certificates, general,
                // sessions, operation context, multicommand, binaries, encryption keys, CLIQ
                // preparation, systems and requests. Each area has its own enum.
                case (int)OnlineErrorCodesOnlineSecureServerCertificatesType.ClientCertificateNotFound:
                    {
                        throw new CustomExceptions.Online.SecureServerCertificates.OnlineSecureServerCertificatesClientCertificateNotFoundException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerGeneral.AACompanyCodeNotMatches:
                    {
                        throw new CustomExceptions.Online.SecureServer.General.OnlineSecureServerAACompanyCodeNotMatchesException();
                    }
                // These secure-server session codes are separate from the OnlineSession codes
                // above and raise types in another namespace.
                case (int)OnlineErrorCodesOnlineSecureServerSessions.TokenKeyParse:
                    {
                        throw new CustomExceptions.Online.SecureServer.SecureServerSessions.OnlineSecureServerSessionsTokenKeyParseException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerSessions.SessionNotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.SecureServerSessions.OnlineSecureServerSessionsSessionNotFoundException();
                    }
                // Operation context codes cover not found, operation not valid, context invalid
                // and status not valid, each with its own type.
                case (int)OnlineErrorCodesOnlineSecureServerOperationContext.NotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextNotFoundException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerOperationContext.OperationNotValid:
                    {
                        throw new CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextOperationNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerOperationContext.OperationContextInvalid:
                    {
                        throw new CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextInvalidException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerOperationContext.ContextStatusNotValid:
                    {
                        throw new CustomExceptions.Online.SecureServer.OperationContext.OnlineSecureServerOperationContextStatusNotValidException();
                    }
                // Multicommand codes distinguish three cases: not all commands executed, not all
                // results OK, and responses that do not match the commands sent.
                case (int)OnlineErrorCodesOnlineSecureServerMulticommand.NotAllCommandsExecutedException:
                    {
                        throw new CustomExceptions.Online.SecureServer.Multicommand.OnlineSecureServerNotAllCommandsExecutedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerMulticommand.NotAllCommandResultsAreOK:
                    {
                        throw new CustomExceptions.Online.SecureServer.Multicommand.OnlineSecureServerNotAllCommandResultsAreOKException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerMulticommand.CommandResponsesDoNotMatchWithCommandSent:
                    {
                        throw new CustomExceptions.Online.SecureServer.Multicommand.OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException();
                    }
                // Secure server binary codes are separate from the downloader, bootloader and
                // firmware binary data codes above.
                case (int)OnlineErrorCodesOnlineSecureServerBinaries.BinaryNotSaved:
                    {
                        throw new CustomExceptions.Online.SecureServer.Binaries.OnlineSecureServerBinariesBinaryNotSavedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBinaries.BinaryNotValid:
                    {
                        throw new CustomExceptions.Online.SecureServer.Binaries.OnlineSecureServerBinariesBinaryNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBinaries.BinaryNotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.Binaries.OnlineSecureServerBinariesBinaryNotFoundException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBinaries.BinaryNotDeleted:
                    {
                        throw new CustomExceptions.Online.SecureServer.Binaries.OnlineSecureServerBinariesBinaryNotDeletedException();
                    }
                // Secure server encryption key codes are distinct from the Services.EncryptionKeys
                // codes above.
                case (int)OnlineErrorCodesOnlineSecureServerEncryptionKeys.NotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.EncryptionKeys.OnlineSecureServerEncryptionKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerEncryptionKeys.NotCreated:
                    {
                        throw new CustomExceptions.Online.SecureServer.EncryptionKeys.OnlineSecureServerEncryptionKeyNotCreatedException();
                    }
                // Its ElementIsNotASIC2 type differs from the type raised for the online
                // programming Asic2 code near the end.
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.ElementInNotValidProgrammingMode:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.SerialNoAlreadyExistsInDatabase:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.ElementIsNotASIC2:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception();
                    }
                // RegisterInDatabase raises the serial-number-cannot-be-registered type, so the
                // member name and the type name differ.
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.RegisterInDatabase:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.SerialNoDoesNotExistsInDatabase:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.SerialNoCannotBeDeleted:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.ErrorUpdatingFirmware:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerCLIQPreparation.SerialNoMacAddressMarkingCannotBeUpdatedException:
                    {
                        throw new CustomExceptions.Online.SecureServer.CLIQPreparation.OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException();
                    }
                // The CLIQ API ID cards enum below also has a CYMENEXAlreadyExists member, which
                // raises a different type.
                case (int)OnlineErrorCodesOnlineSecureServerSystems.CYMENEXAlreadyExists:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerSystems.IDCardNotExisting:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardNotExistingException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerSystems.IDCardVersionMismatch:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsIDCardVersionMismatchException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerSystems.CYMENEXDoesNotExist:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsCYMENEXDoesNotExistException();
                    }
                // PINCodeNotValid and MaxPINCodeTriesReached are separate codes, so a handler can
                // tell a wrong PIN from reaching the try limit.
                case (int)OnlineErrorCodesOnlineSecureServerSystems.PINCodeNotValid:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsPINCodeNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerSystems.MaxPINCodeTriesReached:
                    {
                        throw new CustomExceptions.Online.SecureServer.Systems.OnlineSecureServerSystemsMaxPINCodeTriesReachedException();
                    }
                // Publishing requests and backup requests each have NotCreated, NotDeleted and
                // NotFound codes, with types in their own namespaces.
                case (int)OnlineErrorCodesOnlineSecureServerPublishingRequests.NotCreated:
                    {
                        throw new CustomExceptions.Online.SecureServer.PublishingRequests.OnlineSecureServerPublishingRequestsRequestNotCreatedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerPublishingRequests.NotDeleted:
                    {
                        throw new CustomExceptions.Online.SecureServer.PublishingRequests.OnlineSecureServerPublishingRequestsRequestNotDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerPublishingRequests.NotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.PublishingRequests.OnlineSecureServerPublishingRequestsRequestNotFoundException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBackupRequests.NotCreated:
                    {
                        throw new CustomExceptions.Online.SecureServer.Backups.OnlineSecureServerBackupRequestsRequestNotCreatedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBackupRequests.NotDeleted:
                    {
                        throw new CustomExceptions.Online.SecureServer.Backups.OnlineSecureServerBackupRequestsRequestNotDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineSecureServerBackupRequests.NotFound:
                    {
                        throw new CustomExceptions.Online.SecureServer.Backups.OnlineSecureServerBackupRequestsRequestNotFoundException();
                    }
                // These codes throw the encrypt and decrypt provider exceptions without an
                // error code. Handlers that read the code get whatever the parameterless
                // constructor sets, not the value the server sent.
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_DecryptError:
                    {
                        throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderDecryptException();
                    }
                case OnlineErrorCodes.SecureServer_ExternalSecurityProvider_EncryptError:
                    {
                        // Example: a reply of SecureServer_ExternalSecurityProvider_EncryptError
                        // throws here without the code. Passed to
                        // ExternalSecurityProviderErrorCodeToException instead, the same value
                        // would reach that method's default unless it equals NotApplicable or one
                        // of its labels.
                        throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderEncryptException();
                    }
                // The provider family's own code maps to the unknown provider exception with no
                // code attached.
                case (int)OnlineErrorCodesOnlineExternalSecurityProviders.OnlineExternalSecurityProviders:
                    {
                        throw new CustomExceptions.Online.ExternalSecurityProviders.OnlineExternalSecurityProviderUnknownException();
                    }
                // CLIQ API codes start here. Their types come from the CLIQAPI.Exceptions tree
                // rather than CustomExceptions.
                case (int)OnlineErrorCodesCLIQAPIQueryAndResponse.ResponseDataLengthNotValid:
                    {
                        throw new CLIQAPI.Exceptions.QueriesAndResponses.CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPICLIQ.AACodeNotValid:
                    {
                        throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQAACodeNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPICLIQ.FCodeNotValid:
                    {
                        throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQFCodeNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPICLIQ.ProgrammingModeNotValid:
                    {
                        throw new CLIQAPI.Exceptions.CLIQ.CLIQAPICLIQProgrammingModeNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemsManager.SystemNotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerSystemNotFoundException();
                    }
                // CLIQ API token key codes raise types in CLIQAPI.Exceptions.TokenKeys. They are
                // separate from the online token-key authentication codes above.
                case (int)OnlineErrorCodesCLIQAPITokenKeys.TokenKeyGroupNotValid:
                    {
                        throw new CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyGroupNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPITokenKeys.TokenKeyUIDNotValid:
                    {
                        throw new CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyUIDNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPITokenKeys.TokenKeyDisabled:
                    {
                        throw new CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyIsDisableException();
                    }
                // This type name drops the CLIQAPI prefix its neighbours have, so copy it exactly.
                case (int)OnlineErrorCodesCLIQAPITokenKeys.NotCanPerformThisOperation:
                    {
                        throw new CLIQAPI.Exceptions.TokenKeys.TokenKeysTokenKeyCannotPerformThisOperationException();
                    }
                // A code matched through OnlineErrorCodes. It must not equal any enum-based
                // label anywhere in this switch.
                case OnlineErrorCodes.SecureServer_CLIQAPI_GroupDoesNotExist:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupDoesNotExistException();
                    }
                // CLIQ API general codes: active database not valid here, and the AES-only
                // function code below.
                case (int)OnlineErrorCodesCLIQAPIGeneral.ActiveDatabaseNotValid:
                    {
                        throw new CLIQAPI.Exceptions.General.CLIQAPIGeneralActiveDatabaseNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.KSWIDNotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerKSWIDNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPISoftwareManager.KPWDNotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPISoftwareManager.KPWDNotValid:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Software.CLIQAPISoftwareManagerKPWDNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPIAuthentication.RequestAuthenticationData:
                    {
                        throw new CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationRequestAuthenticationDataException();
                    }
                // Random number generator codes cover requested length, read, initialise, set
                // state and get state.
                case (int)OnlineErrorCodesCLIQAPIRandomNumberGenerator.RequestedLengthNotValid:
                    {
                        throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberRequestedLengthNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomNumberGenerator.ReadFromFlash:
                    {
                        // The member is ReadFromFlash, while the type names ReadFromDatabase.
                        // Trace this code by the mapping rather than by the name.
                        throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorReadFromDatabaseException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomNumberGenerator.InitializeGenerator:
                    {
                        throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorInitializeGeneratorException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomNumberGenerator.SetState:
                    {
                        throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorSetStateException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomNumberGenerator.GetState:
                    {
                        throw new CLIQAPI.Exceptions.RandomNumberGenerator.CLIQAPIRandomNumberGeneratorGetStateException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.CreateSystemKey:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCreateSystemKeyException();
                    }
                // Crypto key codes cover create and not found. Random modifiers have their own
                // create, not-found and MAC-not-valid codes below.
                case (int)OnlineErrorCodesCLIQAPICryptoKeysManager.CreateCryptoKey:
                    {
                        throw new CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCreateCryptoKeyException();
                    }
                case (int)OnlineErrorCodesCLIQAPICryptoKeysManager.NotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.CryptoKeys.CLIQAPICryptoKeysManagerCryptoKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomModifiersManager.NotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerRandomModifierNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomModifiersManager.MACNotValid:
                    {
                        throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerMACNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPIAuthentication.VerificationAuthenticationData:
                    {
                        throw new CLIQAPI.Exceptions.Authentication.CLIQAPIAuthenticationVerificationAuthenticationDataException();
                    }
                // The CLIQ API token key manager's NotFound raises a TokenKeys type, the same
                // namespace as the token key codes above.
                case (int)OnlineErrorCodesCLIQAPITokenKeysManager.NotFound:
                    {
                        throw new CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIGeneral.FunctionOnlyForAESDatabase:
                    {
                        throw new CLIQAPI.Exceptions.General.CLIQAPIGeneralFunctionOnlyForAESDatabaseException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemsManager.CreateSystem:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Systems.CLIQAPISystemsManagerCreateSystemException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.DeleteAAKey:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteAAKeyException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.DeleteRKey:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerDeleteRKeyException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.NotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerSystemKeyNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRandomModifiersManager.CreateRandomModifier:
                    {
                        throw new CLIQAPI.Exceptions.Managers.RandomModifiers.CLIQAPIRandomModifiersManagerCreateRandomModifierException();
                    }
                case (int)OnlineErrorCodesCLIQAPIGroupsManager.CreateGroup:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerCreateGroupException();
                    }
                // CLIQ API ID card codes. ErrorGenerateNewINCodesBatch raises a type whose name
                // reads IGenerateNewINCodesBatch.
                case (int)OnlineErrorCodesCLIQAPIIDCards.CannotLinkSystemWithIDCard:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotLinkSystemWithIDCardException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.CannotCreateLinkSystemWithIDCard:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.IDCardAlreadyExists:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.CYMENEXAlreadyExists:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsCYMENEXAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.IDCardStatusNotValid:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardStatusNotValidException();
                    }
                // CLIQ API encryption key information codes cover not found and not created.
                case (int)OnlineErrorCodesCLIQAPIEncryption.KeyInformationNotFound:
                    {
                        throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIEncryption.KeyInformationNotCreated:
                    {
                        throw new CLIQAPI.Exceptions.Encryption.CLIQAPIEncryptionKeyInformationNotCreatedException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.IDCardInformationNotFound:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIDCardInformationNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIIDCards.ErrorGenerateNewINCodesBatch:
                    {
                        throw new CLIQAPI.Exceptions.IDCards.CLIQAPIIDCardsIGenerateNewINCodesBatchException();
                    }
                // Firmware diagnostics codes from the CLIQ API enum. A second diagnostics enum
                // below reuses one of these types.
                case (int)OnlineErrorCodesCLIQAPIFirmwareDiagnostics.ReadWaferData:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadWaferDataException();
                    }
                case (int)OnlineErrorCodesCLIQAPISystemKeysManager.CheckExistsSystemKey:
                    {
                        throw new CLIQAPI.Exceptions.Managers.SystemKeys.CLIQAPISystemKeysManagerCheckExistsSystemKeyException();
                    }
                case (int)OnlineErrorCodesCLIQAPIGroupsManager.GroupNotFound:
                    {
                        throw new CLIQAPI.Exceptions.Managers.Groups.CLIQAPIGroupsManagerGroupNotFoundException();
                    }

                // This CLIQ cylinder motor code sits between CLIQ API labels but raises a
                // CustomExceptions type.
                case (int)OnlineErrorCodesCLIQCylinderMotorType.NotValid:
                    {
                        throw new CustomExceptions.CLIQ.CylinderMotor.CLIQCylinderMotorNotValidException();
                    }
                // Client enum codes for export to the manager raise
                // CLIQAPI.Exceptions.ImportExport types. The matching export-to-backup codes
                // further down come from the client validation enum.
                case (int)OnlineErrorCodesClient.SecuritySignatureWCFFileExportHeaderNotValid:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportHeaderException();
                    }
                case (int)OnlineErrorCodesClient.ExportFileSystemKeysNotPossibleToRetrieveData:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException();
                    }
                case (int)OnlineErrorCodesClient.ExportFileGroupsNotPossibleToRetrieveData:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException();
                    }
                // The number in the member name and the type name is only part of the names; this
                // method checks no key count.
                case (int)OnlineErrorCodesClient.ExportFileLess2MasterCKeys:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportLessThan2MasterCKeysToExportToManagerException();
                    }
                case (int)OnlineErrorCodesClient.AddExportSIQFile:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToManagerException();
                    }
                case (int)OnlineErrorCodesClient.ErrorAddingSystemKeysToExportSIQFile:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToManagerException();
                    }
                case (int)OnlineErrorCodesClient.ErrorAddingGroupsToExportSIQFile:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToManagerException();
                    }
                case (int)OnlineErrorCodesClient.ErrorAddingSystemInformationToExportSIQFile:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToManagerException();
                    }
                case (int)OnlineErrorCodesClient.ErrorAddingFileEncryptionInformationToExportSIQFile:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException();
                    }
                // The serial number encryption key code from the client validation enum raises a
                // type in its own CLIQAPI namespace, with a CLIQAP prefix as spelled.
                case (int)OnlineErrorCodesOnlineValidationClient.SerialNoEncryptionKeyNotFound:
                    {
                        throw new CLIQAPI.Exceptions.SerialNoEncryptionKeys.CLIQAPSerialNoEncryptionKeysNotFoundException();
                    }
                case (int)OnlineErrorCodesCLIQAPIFirmwareDiagnostics.ReadHardwareConfigurationData:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException();
                    }
                case (int)OnlineErrorCodesCLIQAPIFirmwareDiagnostics.ReadActiveDownloaderFirmwareInformation:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();
                    }
                // Firmware encryption codes cover encrypting firmware or downloader text, and the
                // FwDld invalid and wrong-version cases.
                case (int)OnlineErrorCodesCLIQAPIFirmwareEncryption.EncryptFirmwareOrDownloaderText:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Encryption.CLIQAPIFirmwareEncryptionEncryptFwOrDldException();
                    }
                case (int)OnlineErrorCodesCLIQAPIFirmwareEncryption.FwDldInvalid:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Encryption.CLIQAPIFirmwareEncryptionFwDldInvalidException();
                    }
                case (int)OnlineErrorCodesCLIQAPIFirmwareEncryption.FwDldVersionWrong:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Encryption.CLIQAPIFirmwareEncryptionFwDldVersionWrongException();
                    }
                // This code comes from a different diagnostics enum than the CLIQ API one above,
                // but both throw the same exception type.
                case (int)OnlineErrorCodesFirmwareDiagnostics.ReadActiveDownloaderFirmwareInformation:
                    {
                        throw new CLIQAPI.Exceptions.Firmware.Diagnostics.CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();
                    }
                // ACK codes: element not present, and an invalid command code that maps to the
                // unknown-command-code type.
                case (int)OnlineErrorCodesCLIQAPIACKs.NotPresent:
                    {
                        throw new CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException();
                    }
                case (int)OnlineErrorCodesCLIQAPIACKs.InvalidCommandCode:
                    {
                        throw new CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException();
                    }
                // The export and import enums each have a CreatingAndAddingDataToDatabase member.
                // These two labels raise the export-to-backup and import-from-backup types.
                case (int)OnlineErrorCodesCLIQAPIExport.CreatingAndAddingDataToDatabase:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportToBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.OperationNoSystemGroupInformationWithGrIDSelected:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemInformationCannotBeExportedToBackupException();
                    }

                // Client validation export codes map to the ToBackup ImportExport types, the
                // counterparts of the ToManager types raised for the client enum above.
                case (int)OnlineErrorCodesOnlineValidationClient.GroupNotFound:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ExportFileCreatingAndAddingGroupDataToDatabase:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportGroupsCannotBeExportedToBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.SystemKeyNotFound:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ExportFileCreatingAndAddingSystemKeyDataToDatabase:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportSystemKeysCannotBeExportedToBackupException();
                    }
                // PaperKeysNotValid raises a CLIQAPI PaperKeys type, separate from the paper-keys
                // OTP validation codes above.
                case (int)OnlineErrorCodesOnlineValidationClient.PaperKeysNotValid:
                    {
                        throw new CLIQAPI.Exceptions.PaperKeys.CLIQAPIPaperKeysNotValidException();
                    }
                case (int)OnlineErrorCodesCLIQAPIImport.CreatingAndAddingDataToDatabase:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportFromBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.SecuritySignatureWCFFileImportHeaderNotValid:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportHeaderException();
                    }
                // A file whose header says it is not a backup gets its own type, separate from a
                // header that is not valid.
                case (int)OnlineErrorCodesOnlineValidationClient.SecuritySignatureWCFFileHeaderIndicatesItIsNotBackup:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIFileHeaderSaysItIsNotBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ImportBackupSystemInformationNotUpdated:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemInformationCannotBeImportedFromBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ImportBackupGroupInformationNotUpdated:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportGroupsCannotBeImportedFromBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ImportBackupSystemKeyInformationNotUpdated:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportSystemKeysCannotBeImportedFromBackupException();
                    }
                // Failing to create the crypto security key raises the type for crypto keys that
                // cannot be generated while importing a backup.
                case (int)OnlineErrorCodesOnlineValidationClient.CryptoSecurityKeyNotCreated:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException();
                    }

                // Remote PD export codes come in pairs, a client code for export to the manager
                // and a validation code for export to a backup. Each member of a pair maps to its
                // own exception.
                case (int)OnlineErrorCodesCLIQAPIRemotePDsManager.CheckExistsRemotePD:
                    {
                        throw new CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCheckExistsRemotePDException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePDsManager.CreateRemotePD:
                    {
                        throw new CLIQAPI.Exceptions.Managers.RemotePDs.CLIQAPIRemotePDsManagerCreateRemotePDException();
                    }
                case (int)OnlineErrorCodesClient.ExportFileRemotePDsNotPossibleToRetrieveData:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.ExportFileRemotePDsNotPossibleToRetrieveData:
                    {
                        throw new CLIQAPI.Exceptions.ImportExport.CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException();
                    }
                case (int)OnlineErrorCodesOnlineValidationClient.SerialNoMACAddressEncryptionKeyNotFound:
                    {
                        throw new CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys.CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException();
                    }
                // Remote PD device codes cover reads of identity, version, MAC address, serial
                // number and bootloader version, plus wipe, firmware and bootloader downloads, and
                // programming or preparing with a config file. Each has its own type.
                case (int)OnlineErrorCodesCLIQAPIRemotePD.GetRemotePDIdentity:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDIdentityException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.GetRemotePDVersion:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDVersionException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.Wipe:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDWipeException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.DownloadFirmware:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadFirmwareException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.DownloadBootloader:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDDownloadBootloaderException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.ProgramRemotePDWithConfigFile:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDProgramRemotePDWithConfigFileException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.GetRemotePDMACAddress:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDMACAddressException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.GetRemotePDSerialNumber:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDSerialNumberException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.GetRemotePDBootloaderVersion:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDGetRemotePDBootloaderVersionException();
                    }
                case (int)OnlineErrorCodesCLIQAPIRemotePD.PrepareRemotePDWithConfigFile:
                    {
                        throw new CLIQAPI.Exceptions.RemotePD.CLIQAPIRemotePDPrepareRemotePDWithConfigFileException();
                    }
                // This is the only key type validation label, and its type sits in Entities.Keys.
                case (int)OnlineErrorCodesKeyType.NotValid:
                    {
                        throw new CustomExceptions.Entities.Keys.KeyTypeNotValidException();
                    }
                // Online programming codes start here and raise types in the Online.Programming
                // namespace.
                case (int)OnlineErrorCodesOnlineProgramming.Asic2:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingElementIsNotASIC2Exception();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.RMode:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingElementIsRModeException();
                    }
                // The member name and the type name differ here. The type speaks of no preselected
                // electronic product for this kind of element.
                case (int)OnlineErrorCodesOnlineProgramming.GeneralNotRetrievePSInforAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingNoPreselectedElectronicProductForThisKindOfElementException();
                    }
                // The 48 appears only in the member name. This method performs no bit-length check
                // and maps the code as it is.
                case (int)OnlineErrorCodesOnlineProgramming.ErrorIfidProgramAutomaticAfterProgramIsNot48bits:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorProgramAutomaticParmalHWUIDValidationErrorIDCodeNextHWUID:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingNextHWUIDException();
                    }
                // Both HWUID generation codes, the automatic one above and this one, throw the
                // same exception.
                case (int)OnlineErrorCodesOnlineProgramming.ErrorParmalHWUIDValidationErrorIDCodeNextHWUID:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingNextHWUIDException();
                    }
                // Save failures for marking, assigned electronic product, programming information
                // and traceability each raise a separate type.
                case (int)OnlineErrorCodesOnlineProgramming.GeneralErrorSaveMarking:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingSaveMarkingException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.AsicGeneralErrorSaveIDFieldIDFieldElectronicProductAssigned:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingSaveElectronicProductAssignedException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.GeneralErrorSaveProgramming:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingSaveProgrammingInformationException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorIfidTraceability:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingSaveTraceabilityInformationException();
                    }
                // This marking-already-exists code is separate from the CLIQ preparation
                // CustomMarkingAlreadyExists code above.
                case (int)OnlineErrorCodesOnlineProgramming.GeneralMarkingAlreadyExistsInDatabase:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingMarkingAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorGeneratingRKeyGroupIDFieldRKeyGroupAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingRKeyGroupException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorProgrammingIDFieldRKeyGroupAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorSettingInstallationRKeyGroupException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorGeneratingKeyGroupHwGroupAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingKeyGroupHwGroupException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.GeneralElementNotInR:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingElementIsNotInRModeException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorGeneratingCylinderIDFieldCylinderAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingCylinderCLIQIdentityException();
                    }
                // LOAL generation and LOAK/LOUK generation raise separate types. LOAK and LOUK
                // share one code and one type.
                case (int)OnlineErrorCodesOnlineProgramming.ErrorLOALSet:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingGenerateLOALException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorLOAKLOUKSetProgrammingAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingGenerateLOAKAndLOUKException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorProgrammingIDFieldDSTAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingSaveDSTInformationException();
                    }
                // This type has no Exception suffix, unlike its neighbours.
                case (int)OnlineErrorCodesOnlineProgramming.OnlyDownloaderNoSerialNoCanBeRetrievedInRMode:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingOnlyDownloaderNoSerialNoCanBeRetrievedInRMode();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorElementPreparedToBeA_CKey:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingElementPreparedToBeCKeyException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorElementPreparedToBeA_Key:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingElementPreparedToBeKeyException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorGeneratingRemotePDCLIQIdentityAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorGeneratingRemotePDCLIQIdentityException();
                    }
                // Reviving only the downloader when that would downgrade firmware has its own code
                // and type.
                case (int)OnlineErrorCodesOnlineProgramming.RevivingOnlyDownloaderWillBeFirmwareDowngrade:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException();
                    }
                case (int)OnlineErrorCodesOnlineProgramming.ErrorProgrammingBLEAutomatic:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorSettingBLEException();
                    }
                // There are two BLE setting codes, an automatic one and one for a normal key, with
                // separate types.
                case (int)OnlineErrorCodesOnlineProgramming.ErrorProgrammingBLEToNorKey:
                    {
                        throw new CustomExceptions.Online.Programming.OnlineProgrammingErrorSettingBLEToNormalKeyException();
                    }
                // Backup storage manager codes raise types in Online.BackupStorageManager. A few
                // of them lack the Exception suffix, such as the configuration-file and
                // client-creation types.
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileToBeRestoredCannotBeFound:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileCannotBeFoundException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BaseLocationNotValid:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBaseLocationNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupInfodataNotValid:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupInfoDataNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileAlreadyExists:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileCannotBeCreated:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileCannotBeCreatedException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFilenameNotValid:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFilenameNotValidException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileExistsButItCannotBeRead:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileCannotBeReadException();
                    }
                // A hash that is not valid and a file that cannot be read are separate codes for
                // an existing backup file.
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileExistsButItHashNotValid:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileHashNotValidException();
                    }
                // The "cannot be restored" code throws the exception named for a backup file that
                // cannot be deleted. Keep this mapping unless the client handling changes with it.
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupFileExistsButItCannotBeRestored:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupFileCannotBeDeletedException();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.CannotLoadConfigurationFile:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerCannotLoadConfigurationFile();
                    }
                // The backup storage manager reports a failure to create its Amazon S3 client as
                // its own code, separate from configuration loading.
                case (int)OnlineErrorCodesOnlineBackupStorageManager.CannotCreateAmazonS3Client:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerCannotCreateAmazonS3Client();
                    }
                case (int)OnlineErrorCodesOnlineBackupStorageManager.BackupCompleteFileListCannotBeRead:
                    {
                        throw new CustomExceptions.Online.BackupStorageManager.OnlineBackupStorageManagerBackupCompleteFileListCannotBeReadException();
                    }
                // Entity publishing codes, plus one publishing validation code, raise types in
                // Entities.Publishing.
                case (int)OnlineErrorCodesEntityPublishing.SystemNotPublished:
                    {
                        throw new CustomExceptions.Entities.Publishing.SystemNotPublishedException();
                    }
                case (int)OnlineErrorCodesEntityPublishing.PublishingRequestStatusNotValid:
                    {
                        throw new CustomExceptions.Entities.Publishing.PublishingRequestStatusNotValidException();
                    }
                case (int)OnlineErrorCodesEntityPublishing.PublishingRequestThisCYMENEXAlreadyExistsInSecureServer:
                    {
                        throw new CustomExceptions.Entities.Publishing.PublishingRequestThisCYMENEXAlreadyExistsException();
                    }
                case (int)OnlineErrorCodesEntityPublishing.ThereAreNoElementsToPublish:
                    {
                        throw new CustomExceptions.Entities.Publishing.ThereAreNoElementsToPublishException();
                    }
                case (int)OnlineErrorCodesOnlineValidationPublishings.ThereAreCylindersInLOALDynamicKeyAndNotProgrammed:
                    {
                        throw new CustomExceptions.Entities.Publishing.ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException();
                    }

                // Backup request status and backup request type validation come from two enums.
                // The type enum also supplies SystemNotBackup and
                // SystemRestoreInformationNotFound.
                case (int)OnlineErrorCodesEntityBackupRequestsStatusType.NotValid:
                    {
                        throw new CustomExceptions.Entities.Backups.BackupRequestStatusNotValidException();
                    }
                case (int)OnlineErrorCodesEntityBackupRequestsType.NotValid:
                    {
                        throw new CustomExceptions.Entities.Backups.BackupRequestTypeNotValidException();
                    }
                case (int)OnlineErrorCodesEntityBackupRequestsType.SystemNotBackup:
                    {
                        throw new CustomExceptions.Entities.Backups.SystemNotBackupException();
                    }
                case (int)OnlineErrorCodesEntityBackupRequestsType.SystemRestoreInformationNotFound:
                    {
                        throw new CustomExceptions.Entities.Backups.RestoreInformationNotFoundException();
                    }
                // Wipe codes raise Online.Wipe types. Several members, such as this one, have
                // exactly the same name as the type they raise.
                case (int)OnlineErrorCodesElectronicProductsWipe.WipeElementErrorException:
                    {
                        throw new CustomExceptions.Online.Wipe.WipeElementErrorException();
                    }
                case (int)OnlineErrorCodesElectronicProductsWipe.WipeElementTypeNotValid:
                    {
                        throw new CustomExceptions.Online.Wipe.WipeElementTypeNotValidException();
                    }
                case (int)OnlineErrorCodesElectronicProductsWipe.WipeElementProgrammingModeNotSupportedException:
                    {
                        throw new CustomExceptions.Online.Wipe.WipeElementProgrammingModeNotSupportedException();
                    }
                case (int)OnlineErrorCodesElectronicProductsWipe.WipeElementCYMENEXNotFoundInDatabaseException:
                    {
                        throw new CustomExceptions.Online.Wipe.WipeElementCYMENEXNotFoundInDatabaseException();
                    }
                // Wiping the master AA key is raised as the exception for keys in the master group
                // that cannot be wiped.
                case (int)OnlineErrorCodesElectronicProductsWipe.WipeElementWipingMasterAAKeyNotAllowedException:
                    {
                        throw new CustomExceptions.Online.Wipe.WipeAAKeysFromMasterGroupCannotBeWipedException();
                    }
                // This is the only OTP generation label, and it raises a type under
                // CustomExceptions.OneTimePasswords.
                case (int)OnlineErrorCodesSecureFirmwareHOTPError.OTPGenerationProblem:
                    {
                        throw new CustomExceptions.OneTimePasswords.OneTimePasswordCannotBeGeneratedException();
                    }

                // Custom task codes. The rebuild-backup-list codes raise types split between
                // CustomTask and its RebuildBackupsList sub-namespace.
                case (int)OnlineErrorCodesCustomTask.CustomTaskTypeNotValid:
                    {
                        throw new CustomExceptions.Entities.CustomTask.CustomTaskTypeNotValidException();
                    }

                case (int)OnlineErrorCodesCustomTask.CustomTaskRebuildBackupListInfoNotFound:
                    {
                        throw new CustomExceptions.Entities.CustomTask.RebuildInfoListCannotBeFoundException();
                    }

                // This member raises CustomTaskDataNotValidException. The custom-task reader code
                // AllValuesNotEmpty above raises the custom-task reader type instead.
                case (int)OnlineErrorCodesCustomTask.CustomTaskRebuildBackupAllValuesNotEmpty:
                    {
                        throw new CustomExceptions.Entities.CustomTask.CustomTaskDataNotValidException();
                    }

                case (int)OnlineErrorCodesCustomTask.CustomTaskRebuildBackupListStateNotValid:
                    {
                        throw new CustomExceptions.Entities.CustomTask.RebuildBackupsList.CustomTaskRebuildBackupListStateNotValidException();
                    }

                // A reply of CustomTaskRebuildBackupListAlreadyInProgress throws the
                // already-in-progress type, and nothing is retried here.
                case (int)OnlineErrorCodesCustomTask.CustomTaskRebuildBackupListAlreadyInProgress:
                    {
                        throw new CustomExceptions.Entities.CustomTask.RebuildBackupsList.CustomTaskRebuildBackupListAlreadyInProgressException();
                    }

                case (int)OnlineErrorCodesCustomTask.CustomTaskRebuildBackupListCanNotCreateList:
                    {
                        throw new CustomExceptions.Entities.CustomTask.RebuildBackupsList.CustomTaskRebuildBackupListsCannotBeCreatedException();
                    }

                // Any code not listed, including codes added on the server later, throws the
                // generic unknown exception with the raw code. The client fails loudly instead of
                // treating the code as success.
                default:
                    {
                        // The Unknown branch near the top builds this same type. A branch written
                        // with break instead of throw would leave the switch and return normally,
                        // which callers read as success, so every new label needs its own throw.
                        throw new CustomExceptions.General.UnknownException(faultCode);
                    }
            }
        }
    }
}
