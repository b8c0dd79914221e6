/*
 * Defines a fixed table of named integer codes that the rest of the program can return, store or
 * compare against, grouped by the prefix in front of each name such as Users, Systems, Validation
 * or SecureServer. Every member is a public const int on a static class, so there is no instance,
 * no shared mutable state and no order of calls to respect. Each use of a constant is replaced by
 * its literal number wherever it is compiled, so a changed value reaches a consumer only after
 * that consumer is rebuilt. The numbers run from 0 up to 2078 and are not declared in numeric
 * order, so one prefix can be spread across that whole span.
 */
namespace OnlineErrorManager
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from and holds nothing but
    /// constants; a reference such as OnlineErrorCodes.Users_UserNotFound compiles straight to the
    /// literal 2. Because the members are constants, they can also serve as case labels in a switch
    /// over an int.
    /// </summary>
    public static class OnlineErrorCodes
    {
        #region GENERIC VALUES

        /// <summary>
        /// Zero is also the default of any int field or local that is never assigned, so an unset
        /// code reads exactly like this constant; code that needs to tell the two apart cannot do
        /// so from the number alone.
        /// </summary>
        public const int General_NoError = 0;
        /// <summary>
        /// Holds 1, the lowest non-zero value; the other General values are 284 and 2067, so the
        /// General prefix does not mark a numeric band.
        /// </summary>
        public const int General_Unexpected = 1;
        public const int General_WebException = 284;
        /// <summary>
        /// 2067 sits between KeyGroups_KeyGroupHasSomeElectronicKeysAlreadyProgrammed (2066) and
        /// SearchMarkings_ElementTypeNotValid (2068), so neighbouring numbers can belong to
        /// unrelated prefixes.
        /// </summary>
        public const int General_KeyChangedException = 2067;

        /// <summary>
        /// The two GeneralCLIQ values are consecutive, 272 and 273, and fall between
        /// ElectronicKeys_ElectronicKeyTypeNotValid (271) and TransceiverReader_CylinderError
        /// (274).
        /// </summary>
        public const int GeneralCLIQ_ProgrammingModeNotValid = 272;
        public const int GeneralCLIQ_ProgrammingFirmwareDownloadedStatusNotValid = 273;

        /// <summary>
        /// The Others values run 200, 201, 202 in a row and then jump to 229, 292, 307, 614, 2053
        /// and 2072; the prefix, not the number, is what groups them.
        /// </summary>
        public const int Others_COMPortNotValid = 200;
        public const int Others_COMPortSpeedNotValid = 201;
        public const int Others_TimeZoneNotValid = 202;
        public const int Others_PhonePrefixNotValid = 229;
        /// <summary>
        /// 292 is one above TransceiverReader_ConfigurationRequiredClientVersion (291); they are
        /// distinct numbers, so a check against one will not match the other.
        /// </summary>
        public const int Others_ClientProgramVersionIsNotTheRequired = 292;
        public const int Others_SetURLParameter = 307;
        public const int Others_ServerIsInMaintenanceMode = 614;
        public const int Others_ClientPreparationProgramVersionIsNotTheRequired = 2053;
        public const int Others_ExportSIQFile = 2072;

        /// <summary>
        /// Users values start at 2 and 3, then continue at 5 and 6; no constant in the table has
        /// the value 4, so that number has no name here.
        /// </summary>
        public const int Users_UserNotFound = 2;
        public const int Users_UserNotCreatedOrUpdated = 3;
        public const int Users_PasswordNotSet = 5;
        public const int Users_UserNotDeleted = 6;
        public const int Users_IssueKeyToUserError = 176;
        public const int Users_RetrieveKeyFromUserError = 181;
        /// <summary>
        /// Users_UserNotActive through Users_UserNotAllowedOnThisInstallation and
        /// Users_UserInstallationNotActive fill 421 to 425 without a gap.
        /// </summary>
        public const int Users_UserNotActive = 421;
        public const int Users_UserDeleted = 422;
        public const int Users_UserTypeNotValid = 423;
        public const int Users_UserNotAllowedOnThisInstallation = 424;
        public const int Users_UserInstallationNotActive = 425;
        public const int Users_UserMainEmailNotFound = 1040;

        /// <summary>
        /// UserRights takes 8, 166, 167 and 241, interleaving with Installations (7 and 9) rather
        /// than following the other Users values.
        /// </summary>
        public const int Users_UserRights_NotUpdated = 8;
        public const int Users_UserRights_NotFound = 166;
        public const int Users_UserRights_NotValid = 167;
        public const int Users_UserRights_NotCreated = 241;

        /// <summary>
        /// ContactInformationItem uses 213, 214 and 215 for the delete, update and add failures,
        /// then 308 and 309 for the mail checks.
        /// </summary>
        public const int Users_ContactInformationItem_NotDeleted = 213;
        public const int Users_ContactInformationItem_NotUpdated = 214;
        public const int Users_ContactInformationItem_NotAdded = 215;
        /// <summary>
        /// Validation_Users_ContactInformationItem_EmailNotValid is a separate number (385);
        /// comparing against 308 will not match it.
        /// </summary>
        public const int Users_ContactInformationItem_MailInvalid = 308;
        public const int Users_ContactInformationItem_MissingMainEMail = 309;

        /// <summary>
        /// 7 and 9 bracket Users_UserRights_NotUpdated (8), so these three low numbers alternate
        /// between prefixes.
        /// </summary>
        public const int Installations_InstallationNotFound = 7;
        public const int Installations_InstallationNotCreatedOrUpdated = 9;

        /// <summary>
        /// AuditEvents_EventTypeNotValid (516) and Validation_AuditEvents_EventTypeNotValid (514)
        /// share a suffix but are different numbers; 512 to 516 also includes
        /// Validation_General_RecordRangeNotValid (513) and
        /// Validation_General_ToDateTimeSmallerThanFromDateTime (515).
        /// </summary>
        public const int AuditEvents_GetAuditEventsRangeError = 512;
        public const int AuditEvents_EventTypeNotValid = 516;

        /// <summary>
        /// KeyAccesses holds 460, 487 to 490, 493, 623 to 625 and 2073; 491 and 492 inside that
        /// stretch belong to Firmwares and Downloaders.
        /// </summary>
        public const int KeyAccesses_GetAccessesRangeError = 460;
        public const int KeyAccesses_LockchartSideNotValid = 487;
        public const int KeyAccesses_LockchartPaintModeNotValid = 488;
        public const int KeyAccesses_KeyAccessesNotFound = 489;
        public const int KeyAccesses_KeyAccessesNotCreated = 490;
        public const int KeyAccesses_KeyAccessesRangeNotCreated = 493;
        public const int KeyAccesses_ToggleElectronicKeyHasBeenAlreadyProgrammed = 623;
        public const int KeyAccesses_ToggleCylinderHasBeenAlreadyProgrammed = 624;
        public const int KeyAccesses_KeyAccessesNotUpdated = 625;
        public const int KeyAccesses_ToggleElectronicKeyFullAuthorizationNotAllowed = 2073;

        /// <summary>
        /// This name has no prefix segment shared with any other constant, so a grouping by prefix
        /// leaves it on its own; its value 2074 directly follows
        /// KeyAccesses_ToggleElectronicKeyFullAuthorizationNotAllowed (2073).
        /// </summary>
        public const int FullAccessesNotAllowedDynamicKeysInExtension = 2074;

        /// <summary>
        /// Configuration uses 10, 63 to 66, 427, 521, 548, 549, 561 and 1006; 548 and 549 sit next
        /// to DCS_DCSCertificateNotFound (547).
        /// </summary>
        public const int Configuration_ConfigurationDataNotFound = 10;
        public const int Configuration_DCSSettingsNotUpdated = 63;
        public const int Configuration_SecureDatabaseConfigurationNotUpdated = 64;
        public const int Configuration_EmailServerInformationNotUpdated = 65;
        public const int Configuration_PreselectedElectronicProductsNotUpdated = 66;
        /// <summary>
        /// 427 is followed by Downloaders_NotUpdated_IsAssignedForCLIQPreparation (428) and
        /// Firmwares_NotUpdatedBecauseIsAssigtoCLIQPreparation (429), names that share the
        /// CLIQPreparation term.
        /// </summary>
        public const int Configuration_CLIQPreparationSettingsNotUpdated = 427;
        public const int Configuration_PreselectedElectronicProductsNotFound = 521;
        public const int Configuration_DCSSettingsNotFound = 548;
        public const int Configuration_DCSSettingsNotValid = 549;
        public const int Configuration_GetDCSDeploymentEnviromentsError = 561;
        public const int Configuration_AutomaticBackupSettingsNotUpdated = 1006;

        /// <summary>
        /// InstallationRights holds 11, 72, 212, the five Logic entries and 530; the separate
        /// Validation_InstallationRights codes are 218 and 611 to 613.
        /// </summary>
        public const int InstallationRights_InstallationRightsNotFound = 11;
        public const int InstallationRights_InstallationRightsNotUpdated = 72;
        public const int InstallationRights_InstallationRightsParseError = 212;
        /// <summary>
        /// The Logic entries run 221 through 225 in a row; the sixth, 530, is declared after them
        /// but far off in number.
        /// </summary>
        public const int InstallationRights_Logic_CannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabled = 221;
        public const int InstallationRights_Logic_CannotEnableUsePINCodesForSecureCardsBecauseUseSecureCardsNotEnabled = 222;
        public const int InstallationRights_Logic_CannotEnableReplaceElementsBecauseThisFucntionalityIsNotAvailable = 223;
        public const int InstallationRights_Logic_CannotDisableCreateECLIQCylinders = 224;
        public const int InstallationRights_Logic_CannotEnableCreateMEchanicalCodesCylinders = 225;
        public const int InstallationRights_Logic_CannotDisableShowSystemListToLocksmithsForFactoryInstallation = 530;

        /// <summary>
        /// SetupOptions pairs computer and user codes with matching suffixes: CodeNotValid,
        /// ParserError and EncoderError are 196, 197, 198 for the computer and 443, 444, 445 for
        /// the user.
        /// </summary>
        public const int SetupOptions_InstallationSetupOptionsNotFound = 12;
        public const int SetupOptions_UserSetupOptionsNotFound = 13;
        public const int SetupOptions_InstallationSetupOptionsSaveError = 73;
        public const int SetupOptions_UserSetupOptionsSaveError = 74;
        /// <summary>
        /// 194, the number below this one, is Validation_SetupOptions_IDComputerNotValid, and 446,
        /// just after the user triple, is Validation_SetupOptions_UserIDFieldNotValid, so each
        /// triple has its validation code beside it.
        /// </summary>
        public const int SetupOptions_MagneticCardReaderTypeNotValid = 195;
        public const int SetupOptions_ComputerSetupOptionsCodeNotValid = 196;
        public const int SetupOptions_ComputerSetupOptionsParserError = 197;
        public const int SetupOptions_ComputerSetupOptionsEncoderError = 198;
        public const int SetupOptions_ComputerSetupOptionsSaveError = 199;
        public const int SetupOptions_UserSetupOptionsCodeNotValid = 443;
        public const int SetupOptions_UserSetupOptionsParserError = 444;
        public const int SetupOptions_UserSetupOptionsEncoderError = 445;

        /// <summary>
        /// 70 and 71 follow Certificates_CertificateGeneralError (69) and precede
        /// InstallationRights_InstallationRightsNotUpdated (72).
        /// </summary>
        public const int DefaultSelections_LoadError = 70;
        public const int DefaultSelections_SaveError = 71;

        /// <summary>
        /// 75 and 76 close the stretch from 63 to 76, which holds seven different prefixes.
        /// </summary>
        public const int PickedFields_NotFound = 75;
        public const int PickedFields_NotUpdatedOrSet = 76;

        /// <summary>
        /// Counters (15 to 17) and CompanyCounters (18 to 24) together fill 15 through 24 with no
        /// gap, in declaration order.
        /// </summary>
        public const int Counters_GetNextIDCustomer = 15;
        public const int Counters_GetNextIDInstallation = 16;
        public const int Counters_GetNextIDReseller = 17;

        public const int CompanyCounters_GetNextMasterAAKeyHWUID = 18;
        public const int CompanyCounters_GetNextAAKeyHWUID = 19;
        public const int CompanyCounters_GetNextIDDownloader = 20;
        public const int CompanyCounters_GetNextIDBootloader = 21;
        public const int CompanyCounters_GetNextIDFirmware = 22;
        public const int CompanyCounters_GetNextIDAAKey = 23;
        public const int CompanyCounters_GetNextIDElectronicProduct = 24;

        /// <summary>
        /// Sits at 455, right after SecureServer_CLIQAPI_... no: right after
        /// Validation_CLIQPreparationSettings_MarkingTooLong (456) is next and
        /// MechanicalPositons_MechanicalPositionNotCreated (454) is before it.
        /// </summary>
        public const int SystemCounters_CreateSystemCounters = 455;

        /// <summary>
        /// NotUpdated, Notcreated and NotFound take 25, 26 and 27; the email check is 250.
        /// </summary>
        public const int Customers_CustomerNotUpdated = 25;
        public const int Customers_CustomerNotcreated = 26;
        public const int Customers_CustomerNotFound = 27;
        public const int Customers_CustomerEmailNotValid = 250;

        /// <summary>
        /// These two mirror SearchMarkings_FilterLengthNotValid (2069) and
        /// SearchMarkings_FilterContainsNotValidCharacters (2070) by suffix, but use their own
        /// numbers, 2075 and 2076.
        /// </summary>
        public const int SearchCustomer_FilterLengthNotValid = 2075;
        public const int SearchCustomer_FilterContainsNotValidCharacters = 2076;


        /// <summary>
        /// Systems_SystemNotFound through Systems_SystemNotDeleted and
        /// Systems_CustomerNotAssignedToSystem fill 31 to 42 in declaration order; the next three
        /// Systems values resume at 49 after Database (43) and TransceiverReader (44 to 48).
        /// </summary>
        public const int Systems_SystemNotFound = 31;
        public const int Systems_SystemNotUpdated = 32;
        public const int Systems_SystemInUseNotSet = 33;
        public const int Systems_SystemNotReleased = 34;
        public const int Systems_SystemCreationInfoNotSet = 35;
        public const int Systems_SystemUpdatingInfoNotSet = 36;
        public const int Systems_SystemImportingInfoNotSet = 37;
        public const int Systems_SystemExportingInfoNotSet = 38;
        public const int Systems_SystemLopckingsNotSet = 39;
        public const int Systems_SystemNotCreated = 40;
        public const int Systems_SystemNotDeleted = 41;
        public const int Systems_CustomerNotAssignedToSystem = 42;
        public const int Systems_SystemTypeNotValidException = 49;
        public const int Systems_SystemCylinderTypeNotValidException = 50;
        public const int Systems_AllInformationNotUpdated = 51;
        /// <summary>
        /// 495 stands apart from the rest of the Systems block and sits between
        /// KeyAccesses_KeyAccessesNotFound... rather, between
        /// Firmwares_NotDeleted_IsAssigned-adjacent values: 494 is
        /// SecureServer_Binaries_BinaryDataNotFound and 496 is TransceiverReader_KeyAccessesError.
        /// </summary>
        public const int Systems_SystemNotOpened = 495;

        /// <summary>
        /// TransceiverReader values are not sorted: 2000 and 2025 are declared before 1000, 1001
        /// and 1080, and the block ends at 2071. The first five, 44 to 48, are consecutive.
        /// </summary>
        public const int TransceiverReader_UserError = 44;
        public const int TransceiverReader_CustomerError = 45;
        public const int TransceiverReader_InstallationError = 46;
        public const int TransceiverReader_SystemError = 47;
        public const int TransceiverReader_ConfigurationDataError = 48;
        public const int TransceiverReader_BrandingCodeError = 60;
        /// <summary>
        /// 80 falls inside the AAKeys run 77 to 86 further down, which skips 80 for this constant.
        /// </summary>
        public const int TransceiverReader_AAKeyError = 80;
        public const int TransceiverReader_SystemCYMENEXGeneratorError = 106;
        public const int TransceiverReader_SystemIDCardsError = 107;
        public const int TransceiverReader_DownloaderError = 114;
        public const int TransceiverReader_FirmwareError = 115;
        public const int TransceiverReader_ElectronicProductError = 126;
        public const int TransceiverReader_VersionFilesError = 134;
        public const int TransceiverReader_VersionsError = 135;
        public const int TransceiverReader_UserRightsError = 184;
        public const int TransceiverReader_ElectronicKeyError = 267;
        public const int TransceiverReader_KeyGroupError = 269;
        public const int TransceiverReader_CylinderError = 274;
        /// <summary>
        /// 291 is one below Others_ClientProgramVersionIsNotTheRequired (292); the two names are
        /// close but the numbers are distinct.
        /// </summary>
        public const int TransceiverReader_ConfigurationRequiredClientVersion = 291;
        /// <summary>
        /// 320 and 321 follow Validation_CKeys_IDCKeyNotValid (317),
        /// Validation_CKeys_IDFieldNotValid (318) and CKeys_CKeyNotFound (319), so 317 to 320 all
        /// carry CKey names.
        /// </summary>
        public const int TransceiverReader_CKeyError = 320;
        public const int TransceiverReader_MechanicalPositionError = 321;
        public const int TransceiverReader_KeyAccessesError = 496;
        public const int TransceiverReader_BootloaderError = 2000;
        public const int TransceiverReader_RemotePDError = 2025;
        public const int TransceiverReader_BackupInformationError = 1000;
        public const int TransceiverReader_BackupRequestError = 1001;
        public const int TransceiverReader_CustomTaskError = 1080;
        public const int TransceiverReader_MarkingResultsError = 2071;

        /// <summary>
        /// The five EncryptionKeys values run 52 through 56 consecutively;
        /// SecureServer_EncryptionKeys below uses separate numbers, 402 and 403.
        /// </summary>
        public const int EncryptionKeys_EncryptionKeysNotSet = 52;
        public const int EncryptionKeys_ErrorRetrievingGenericEncryptionInformation = 53;
        public const int EncryptionKeys_ErrorRetrievingSecureFirmwareFixedKFwEncryptionInformation = 54;
        public const int EncryptionKeys_ErrorRetrievingFunctionalityEncryptionInformation = 55;
        public const int EncryptionKeys_ErrorRetrievingLauncherSourceEncryptionInformation = 56;

        /// <summary>
        /// BrandingCode_BrandingCodeNotValid is 219 while Validation_General_BrandingCodeNotValid
        /// is 220; they are adjacent but not interchangeable in a comparison.
        /// </summary>
        public const int BrandingCode_BrandingCodeNotFound = 61;
        public const int BrandingCode_BrandingCodeAlreadyExistsOrCannotBeCreated = 62;
        public const int BrandingCode_BrandingCodeNotValid = 219;

        /// <summary>
        /// Certificates holds 67 to 69 and 609 to 610;
        /// SecureServerCertificates_ClientCertificateNotFound is a different prefix at 287.
        /// </summary>
        public const int Certificates_SelectValidDCSCertificatesError = 67;
        public const int Certificates_CertificateIDNotFound = 68;
        public const int Certificates_CertificateGeneralError = 69;
        public const int Certificates_ClientCertificateNotValid = 609;
        public const int Certificates_ClientCertificateIsExpired = 610;

        /// <summary>
        /// 43 is the only Database value and sits between Systems_CustomerNotAssignedToSystem (42)
        /// and TransceiverReader_UserError (44).
        /// </summary>
        public const int Database_DatabaseError = 43;

        /// <summary>
        /// AAKeys fills 77 to 86 except 80, which is TransceiverReader_AAKeyError.
        /// </summary>
        public const int AAKeys_NotDeleted = 77;
        public const int AAKeys_NotDisabled = 78;
        public const int AAKeys_NotUpdated = 79;
        public const int AAKeys_NotCreated = 81;
        public const int AAKeys_NotResetPINPUKTries = 82;
        public const int AAKeys_NotPINTriesUpdated = 83;
        public const int AAKeys_NotPUKTriesUpdated = 84;
        public const int AAKeys_NotFound = 85;
        public const int AAKeys_InstallationNotAssigned = 86;

        /// <summary>
        /// RKeys and AAKeys lines alternate here: RKeys at 268, 467 and 468, with
        /// AAKeys_OnlyNormalAAKeysCanBeDeleted (461) declared between them.
        /// </summary>
        public const int RKeys_NotCreated = 268;
        public const int AAKeys_OnlyNormalAAKeysCanBeDeleted = 461;
        public const int RKeys_NotDeleted = 467;
        public const int RKeys_NotFound = 468;

        /// <summary>
        /// 556 and 557 are an AAKeys/RKeys pair with the same suffix, one apart.
        /// </summary>
        public const int AAKeys_NotPossibleToUploadToDCS = 556;
        public const int RKeys_NotPossibleToUploadToDCS = 557;

        /// <summary>
        /// Resellers uses 87 to 89 and 227; the two Validation_Resellers codes, 226 and 228, sit on
        /// either side of 227.
        /// </summary>
        public const int Resellers_NotUpdated = 87;
        public const int Resellers_NotCreataed = 88;
        public const int Resellers_ResellerNotFound = 89;
        public const int Resellers_ResellerEmailNotValid = 227;

        /// <summary>
        /// Downloaders_NotUpdated through Downloaders_LastMinorVersionNotFound fill 90 to 99 in a
        /// fixed suffix order that the Firmwares block repeats at 116 to 125, a difference of 26
        /// (Downloaders_NotFound 92, Firmwares_NotFound 118); nothing derives one from the other,
        /// so the offset is a fact of the current values only.
        /// </summary>
        public const int Downloaders_NotUpdated = 90;
        public const int Downloaders_NotCreataed = 91;
        public const int Downloaders_NotFound = 92;
        public const int Downloaders_NotDeleted = 93;
        public const int Downloaders_CountDownloadersByType = 94;
        public const int Downloaders_BinaryDataNotCreated = 95;
        public const int Downloaders_BinaryDataNotDeleted = 96;
        public const int Downloaders_BinaryDataNotFound = 97;
        public const int Downloaders_BinaryDataNotUpdated = 98;
        public const int Downloaders_LastMinorVersionNotFound = 99;
        /// <summary>
        /// The NotUpdated variants are 264, 492 and 428, declared in that order rather than
        /// numerically.
        /// </summary>
        public const int Downloaders_NotUpdated_IsAssigned = 264;
        public const int Downloaders_NotUpdated_IsAssignedForPreSelected = 492;
        public const int Downloaders_NotUpdated_IsAssignedForCLIQPreparation = 428;
        /// <summary>
        /// The NotDeleted variants run 498 to 501 in a row; Bootloaders repeats the same suffixes
        /// at 2009, 2010, 2011 and 2013, and Firmwares at 504 to 507.
        /// </summary>
        public const int Downloaders_NotDeleted_IsAssigned = 498;
        public const int Downloaders_NotDeleted_IsAssignedForPreSelected = 499;
        public const int Downloaders_NotDeleted_IsAssignedForCLIQPreparation = 500;
        public const int Downloaders_NotDeleted_DownloaderbinaryDataNotRestored = 501;

        /// <summary>
        /// Bootloaders and Validation_Bootloaders together use 2001, 2002 and 2004 through 2018;
        /// the Bootloaders lines alone are 2002, 2004, 2008 to 2013 and 2015 to 2018.
        /// </summary>
        public const int Bootloaders_NotFound = 2002;
        public const int Bootloaders_NotCreated = 2004;
        public const int Bootloaders_NotDeleted = 2008;
        public const int Bootloaders_NotDeleted_IsAssigned = 2009;
        public const int Bootloaders_NotDeleted_IsAssignedForPreSelected = 2010;
        public const int Bootloaders_NotDeleted_IsAssignedForCLIQPreparation = 2011;
        public const int Bootloaders_BinaryDataNotCreated = 2012;
        public const int Bootloaders_NotDeleted_BootloaderbinaryDataNotRestored = 2013;
        /// <summary>
        /// The NotUpdated variants are 2015 to 2017, matching by suffix Downloaders 264, 492, 428
        /// and Firmwares 491, 336, 429.
        /// </summary>
        public const int Bootloaders_NotUpdated_IsAssigned = 2015;
        public const int Bootloaders_NotUpdated_IsAssignedForPreSelected = 2016;
        public const int Bootloaders_NotUpdated_IsAssignedForCLIQPreparation = 2017;
        public const int Bootloaders_NotUpdated = 2018;

        /// <summary>
        /// 100 to 102 are consecutive and follow Downloaders_LastMinorVersionNotFound (99).
        /// </summary>
        public const int InstallationCounters_NextIDUserError = 100;
        public const int InstallationCounters_SetInitialInstallationCountersByIDError = 101;
        public const int InstallationCounters_NextIDSystemError = 102;

        /// <summary>
        /// SystemCYMENEXGenerator holds 103 to 105, 242, 251, 256, 257 and 450, while
        /// Validation_SystemCYMENEXGenerator takes 243 to 248, 252 and 1008, so 242 to 248
        /// alternate between the two prefixes.
        /// </summary>
        public const int SystemCYMENEXGenerator_NotUpdated = 103;
        public const int SystemCYMENEXGenerator_NotCreated = 104;
        public const int SystemCYMENEXGenerator_NotFound = 105;
        public const int SystemCYMENEXGenerator_NotInitialized = 242;
        public const int SystemCYMENEXGenerator_AlreadyInitialized = 251;
        public const int SystemCYMENEXGenerator_ResetingError = 256;
        public const int SystemCYMENEXGenerator_NextCYMENEXToGenerateAlreadyExist = 257;
        public const int SystemCYMENEXGenerator_LimitReached = 450;

        /// <summary>
        /// 108 to 113 are consecutive; the seventh value, 607, sits beside
        /// Validation_InstallationRights and Certificates numbers (609 to 613).
        /// </summary>
        public const int SystemIDCard_NotCreated = 108;
        public const int SystemIDCard_NotUpdated = 109;
        public const int SystemIDCard_NotDeleted = 110;
        public const int SystemIDCard_NotFound = 111;
        public const int SystemIDCard_PINCodeNotUpdatedException = 112;
        public const int SystemIDCard_PINCodeNotIncrementedException = 113;
        public const int SystemIDCard_PINCodeNotAuthenticatedException = 607;

        /// <summary>
        /// Besides the ten-value run 116 to 125, Firmwares uses 336 to 338, 429, 491 and 504 to
        /// 507.
        /// </summary>
        public const int Firmwares_NotUpdated = 116;
        public const int Firmwares_NotCreated = 117;
        public const int Firmwares_NotFound = 118;
        public const int Firmwares_NotDeleted = 119;
        public const int Firmwares_CountFirmwaresByType = 120;
        public const int Firmwares_BinaryDataNotCreated = 121;
        public const int Firmwares_BinaryDataNotDeleted = 122;
        public const int Firmwares_BinaryDataNotFound = 123;
        public const int Firmwares_BinaryDataNotUpdated = 124;
        public const int Firmwares_LastMinorVersionNotFound = 125;
        public const int Firmwares_NotUpdatedBecauseIsAssigtoPreselected = 336;
        public const int Firmwares_ASICTypeNotValid = 337;
        public const int Firmwares_TypeNotValid = 338;
        public const int Firmwares_NotUpdatedBecauseIsAssigtoCLIQPreparation = 429;
        public const int Firmwares_NotUpdatedBecauseIsAssigned = 491;
        public const int Firmwares_NotDeleted_IsAssigned = 504;
        public const int Firmwares_NotDeleted_IsAssignedForPreSelected = 505;
        public const int Firmwares_NotDeleted_IsAssignedForCLIQPreparation = 506;
        public const int Firmwares_NotDeleted_FirmwarebinaryDataNotRestored = 507;

        /// <summary>
        /// ElectronicProducts uses 127 to 132, 339 to 344, 356, 509, 2055 and 2061;
        /// ElectronicProducts_MotorDriverNotValid (343) and
        /// Validation_ElectronicProducts_MotorDriverNotValid (396) share a suffix with different
        /// numbers.
        /// </summary>
        public const int ElectronicProducts_NotFound = 127;
        public const int ElectronicProducts_CountElectronicProductsByType = 128;
        public const int ElectronicProducts_NotCreated = 129;
        public const int ElectronicProducts_NotUpdated = 130;
        public const int ElectronicProducts_NotDeleted = 131;
        public const int ElectronicProducts_LastVersionNotFound = 132;
        public const int ElectronicProducts_ASICTypeNotValid = 339;
        public const int ElectronicProducts_TypeNotValid = 340;
        public const int ElectronicProducts_CreationModeNotValid = 341;
        public const int ElectronicProducts_RemotePDOptionsNotValid = 342;
        public const int ElectronicProducts_MotorDriverNotValid = 343;
        public const int ElectronicProducts_MotorDriverDirectionNotValid = 344;
        public const int ElectronicProducts_NotUpdatedBecauseIsAssigned = 356;
        public const int ElectronicProducts_NotDeletedBecauseIsAssigned = 509;
        public const int ElectronicProducts_NotExported = 2055;
        public const int ElectronicProducts_NotImported = 2061;

        /// <summary>
        /// ElectronicKeys values are 271, 279, 296, 358, 437, 438 and 2065, each near a matching
        /// KeyGroups or Cylinders value rather than in a block.
        /// </summary>
        public const int ElectronicKeys_ElectronicKeyTypeNotValid = 271;
        public const int ElectronicKeys_ElectronicKeyNotFound = 279;
        public const int ElectronicKeys_ElectronicKeyNotUpdated = 296;
        public const int ElectronicKeys_ElectronicKeyNotCreated = 358;
        /// <summary>
        /// The HasBeenAlreadyExported and NotDeleted codes for Cylinders, CKeys, ElectronicKeys and
        /// KeyGroups fill 433 to 442 between them: Cylinders 433 and 434, CKeys 435, 436 and 439,
        /// ElectronicKeys 437 and 438, KeyGroups 440 to 442.
        /// </summary>
        public const int ElectronicKeys_ElectronicKeyHasBeenAlreadyExported = 437;
        public const int ElectronicKeys_ElectronicKeyNotDeleted = 438;
        /// <summary>
        /// The HasBeenAlreadyProgrammed family takes 2062 to 2066 in a row: CKeys 2062, RemotePDs
        /// 2063, Cylinders 2064, ElectronicKeys 2065 and KeyGroups 2066.
        /// </summary>
        public const int ElectronicKeys_ElectronicKeyHasBeenAlreadyProgrammed = 2065;

        /// <summary>
        /// RemotePDs holds 2022, 2024, 2026 to 2028, 2030 and 2063; the numbers between belong to
        /// Validation_RemotePDs (2023, 2029) and TransceiverReader_RemotePDError (2025).
        /// </summary>
        public const int RemotePDs_RemotePDTypeNotValid = 2022;
        public const int RemotePDs_RemotePDNotFound = 2024;
        public const int RemotePDs_RemotePDNotCreated = 2026;
        public const int RemotePDs_RemotePDHasBeenAlreadyExported = 2027;
        public const int RemotePDs_RemotePDNotDeleted = 2028;
        public const int RemotePDs_RemotePDNotUpdated = 2030;
        public const int RemotePDs_RemotePDHasBeenAlreadyProgrammed = 2063;

        /// <summary>
        /// KeyGroups uses 270, 280, 298, 359, 440 to 442 and 2066; 270 is one below
        /// ElectronicKeys_ElectronicKeyTypeNotValid (271).
        /// </summary>
        public const int KeyGroups_KeyGroupTypeNotValid = 270;
        public const int KeyGroups_KeyGroupNotFound = 280;
        public const int KeyGroups_KeyGroupNotUpdated = 298;
        public const int KeyGroups_KeyGroupNotCreated = 359;
        public const int KeyGroups_KeyGroupHasBeenAlreadyExported = 440;
        public const int KeyGroups_KeyGroupHasSomeElectronicKeysAlreadyExported = 441;
        public const int KeyGroups_KeyGroupNotDeleted = 442;
        public const int KeyGroups_KeyGroupHasSomeElectronicKeysAlreadyProgrammed = 2066;
    
        /// <summary>
        /// Session values are 133, 138 to 141, 147 to 150, 152, 153, 252 to 254, 1050 and 1055; 134
        /// to 137 between them belong to TransceiverReader, Versions and Validation_Tokens.
        /// </summary>
        public const int Session_ErrorGeneratingSessionInformation = 133;
        public const int Session_ErrorGetSessionInformation = 138;
        public const int Session_ErrorLoadConfigurationFile = 139;
        public const int Session_ErrorDeletingUserSessions = 140;
        public const int Session_SessionTypeNotValid = 141;
        /// <summary>
        /// 147 and 148 are consecutive, so the access-token and refresh-token expiries have
        /// distinct numbers that a caller can tell apart.
        /// </summary>
        public const int Session_AccessTokenExpired = 147;
        public const int Session_RefreshTokenExpired = 148;
        public const int Session_ErrorUpdatingSessionInformation = 149;
        public const int Session_ErrorDeletingSession = 150;
        public const int Session_AdministratorRightsRequired = 152;
        public const int Session_ErrorGetSessionsList = 153;
        public const int Session_RefreshTokenUserNotActive = 252;
        public const int Session_RefreshTokenUserDeleted = 253;
        public const int Session_RefreshTokenInstallationNotActive = 254;
        /// <summary>
        /// 1050 falls among the Validation_AAKeys ReplacementProcess codes (1041 to 1051), and 1055
        /// among the PaperKeys codes (1054 to 1062).
        /// </summary>
        public const int Session_MasterAAKeyReplacementTimeExpired = 1050;
        public const int Session_PaperKeysTimeExpired = 1055;

        /// <summary>
        /// 191 and 192 follow the three Validation_Enrolment codes 185 to 187.
        /// </summary>
        public const int Enrolment_ErrorAddingNewEnrolment = 191;
        public const int Enrolment_ErrorRemovingEnrolment = 192;

        /// <summary>
        /// 136 sits between TransceiverReader_VersionsError (135) and
        /// Validation_Tokens_TokenNotValid (137).
        /// </summary>
        public const int Versions_NotFound = 136;

        /// <summary>
        /// The AccessRights values 154, 155, 168 and 175 are scattered;
        /// AuthorizationInstallationRights_CannotPerformOperation uses a different prefix at 240.
        /// </summary>
        public const int AccessRights_CannotAccessInstallationData = 154;
        public const int AccessRights_CannotAccessUserData = 155;
        public const int AccessRights_NotAllowed = 168;
        public const int AccessRights_CannotAccessAAKeyData = 175;
        public const int AuthorizationInstallationRights_CannotPerformOperation = 240;

        /// <summary>
        /// Cylinders uses 276, 281 to 283, 433, 434, 562 and 2064; 562 is followed by
        /// Validation_Cylinders_SideCannotBeProgrammedBecauseCylinderSideIsAlreadyProgrammed (563).
        /// </summary>
        public const int Cylinders_CylinderNotFound = 276;
        public const int Cylinders_CylinderCreationPlaceNotValid = 281;
        public const int Cylinders_CylinderInstalledStatusNotValid = 282;
        public const int Cylinders_CylinderSideTypeNotValid = 283;
        public const int Cylinders_CylinderHasBeenAlreadyExported = 433;
        public const int Cylinders_CylinderNotDeleted = 434;
        public const int Cylinders_CylinderProgrammingSideNotValid = 562;
        public const int Cylinders_CylinderHasBeenAlreadyProgrammed = 2064;

        /// <summary>
        /// CKeys values are 319, 360, 435, 436, 439, 2031 and 2062; 2031 follows
        /// RemotePDs_RemotePDNotUpdated (2030).
        /// </summary>
        public const int CKeys_CKeyNotFound = 319;
        public const int CKeys_NormalCKeyNotCreated = 360;
        public const int CKeys_OnlyNormalCKeysCanBeDeleted = 435;
        public const int CKeys_CKeyNotDeleted = 436;
        public const int CKeys_CKeyHasBeenAlreadyExported = 439;
        public const int CKeys_CKeyNotUpdated = 2031;
        public const int CKeys_CKeyHasBeenAlreadyProgrammed = 2062;

        /// <summary>
        /// Validation_MechanicalPositions_IDMechanicalPositionNotValid (302) uses a different
        /// prefix spelling, so a text search on this block's prefix will not find it; the values
        /// here are 303, 304 and 454.
        /// </summary>
        public const int MechanicalPositons_MechanicalPositionNotFound = 303;
        public const int MechanicalPositons_KeyCreationPlaceNotValid = 304;
        public const int MechanicalPositons_MechanicalPositionNotCreated = 454;

        /// <summary>
        /// 299 stands apart; the remaining Authentication values run 416 to 420 in a row, directly
        /// after SecureServer_SecureSessions_SessionNotFound (415).
        /// </summary>
        public const int Authentication_TokenKeyNotValid = 299;
        public const int Authentication_TokenKeyCannotBeAuthenticated = 416; //Cannot authenticate with this token key.
        public const int Authentication_TokenKeyPINNotValid = 417; //The token key PIN is not valid.
        public const int Authentication_TokenKeyPUKNotValid = 418; //The token key PUK is not valid.
        public const int Authentication_TokenKeyPINDisabled = 419; //The PIN of the token key is disabled.
        /// <summary>
        /// Closes the 416 to 420 run; 421, next in number, is Users_UserNotActive.
        /// </summary>
        public const int Authentication_TokenKeyPUKDisabled = 420;

        /// <summary>
        /// Validation_CLIQPreparation_ElementTypeNotValid (404) and
        /// CLIQPreparationCustom_ElementTypeNotValid (405) are adjacent but separate;
        /// MarkingAlreadyExists here is 406, while Programming_MarkingAlreadyExists is 538.
        /// </summary>
        public const int CLIQPreparationCustom_ElementTypeNotValid = 405;
        public const int CLIQPreparationCustom_MarkingAlreadyExists = 406;
        public const int CLIQPreparationCustom_CannotAccessCLIQPreparationSettings = 430;
        public const int CLIQPreparationCustom_DonwloaderNotDefined = 431;
        public const int CLIQPreparationCustom_FirmwareNotDefined = 432;

        /// <summary>
        /// Validation_General is not in numeric order: 165 is declared after 188, 189 and 190. Its
        /// values range from 158 to 515.
        /// </summary>
        public const int Validation_General_NotInRange = 158;
        public const int Validation_General_AACompanyCodeNotMatch = 173;
        public const int Validation_General_RecordVersionNotValid = 182;
        public const int Validation_General_AACompanyCodeIsUnknown = 188;
        public const int Validation_General_CLIQQkeyGrupNotValid = 189;
        public const int Validation_General_CLIQQkeyIDNotValid = 190;
        public const int Validation_General_LanguageCodeNotValid = 165;
        public const int Validation_General_BrandingCodeNotValid = 220;
        /// <summary>
        /// 237 and 238 name opposite conditions on the same value and are kept as separate numbers.
        /// </summary>
        public const int Validation_General_NullNotValid = 237;
        public const int Validation_General_ValueMustBeNull = 238;
        public const int Validation_General_ProgramTypeNotAllowed = 289;
        public const int Validation_General_UserNotWorkingWithThisSystem = 293;
        public const int Validation_General_CLIQFCodeNotAllowed = 305;
        public const int Validation_General_RecordRangeNotValid = 513;
        public const int Validation_General_ToDateTimeSmallerThanFromDateTime = 515;

        /// <summary>
        /// A null string and an empty string get different codes, 163 and 217, so a receiver can
        /// distinguish them by number; ShortValueNotValid (370) is declared between
        /// Int32ValueNotValid (203) and BoolValueNotValid (204).
        /// </summary>
        public const int Validation_DataTypes_StringCannotBeNull = 163;
        public const int Validation_DataTypes_StringLengthNotValid = 164;
        public const int Validation_DataTypes_ByteArrayLengthNotValid = 172;
        public const int Validation_DataTypes_Int32ValueNotValid = 203;
        public const int Validation_DataTypes_ShortValueNotValid = 370;
        public const int Validation_DataTypes_BoolValueNotValid = 204;
        public const int Validation_DataTypes_StringCannotBeEmpty = 217;
        public const int Validation_DataTypes_MinValueNotValid = 230;
        public const int Validation_DataTypes_DateTimeNotValid = 262;
        /// <summary>
        /// 1005 is the only Validation_DataTypes value above 370.
        /// </summary>
        public const int Validation_DataTypes_TimeValueNotValid = 1005;

        /// <summary>
        /// 160, 161 and 171; 171 is the decoding counterpart of the encoding code 161.
        /// </summary>
        public const int Validation_GetFieldValues_IDFieldNotValid = 160;
        public const int Validation_GetFieldValues_ErrorEncoding = 161;
        public const int Validation_GetFieldValues_ErrorDecoding = 171;

        /// <summary>
        /// 137, 462, 466 and 1054; 1054 opens the run of PaperKeys-named codes that continues to
        /// 1062.
        /// </summary>
        public const int Validation_Tokens_TokenNotValid = 137;
        public const int Validation_Tokens_TokenKeyMustBeMasterAAKey = 462;
        public const int Validation_Tokens_TokenKeyMustBeAAKey = 466;
        public const int Validation_Tokens_AccessCodeForStartUsingPaperKeysNotValid = 1054;

        /// <summary>
        /// Validation_AAKeys holds 174, 178, 179, 193, 314, 463 and then the later programming and
        /// OTP codes; 539 to 544 alternate AAKeys and RKeys entries (539, 540 and 543 here; 541,
        /// 542 and 544 under Validation_RKeys).
        /// </summary>
        public const int Validation_AAKeys_IDAAKeyNotValid = 174;
        public const int Validation_AAKeys_KeyNotIssuable = 178;
        public const int Validation_AAKeys_KeyNotIssuedToTheUser = 179;
        public const int Validation_AAKeys_IDFieldNotValid = 193;
        public const int Validation_AAKeys_MasterAndReplacementAAKeysCannotBeEnabledDisabled = 314;
        public const int Validation_AAKeys_AAKeyNotValid = 463;
        public const int Validation_AAKeys_CannotBeProgrammedBecauseAAKeyMarkedAsDeleted = 539;
        public const int Validation_AAKeys_CannotBeProgrammedBecauseAAKeyIsNotNormalAAKey = 540;
        public const int Validation_AAKeys_CannotBeProgrammedBecauseAAKeyIsAlreadyProgrammed = 543;
        /// <summary>
        /// The ReplacementProcess OTP codes and the PaperKeys OTP codes share suffixes with
        /// distinct numbers: EmptyOrNull is 1041 and 1056, CharactersNotValid 1042 and 1057,
        /// LenghtNotValid 1043 and 1058, DoesNotMatch 1048 and 1060, MaxAttempsReached 1051 and
        /// 1061.
        /// </summary>
        public const int Validation_AAKeys_ReplacementProcessOTPEmptyOrNull = 1041;
        public const int Validation_AAKeys_ReplacementProcessOTPCharactersNotValid = 1042;
        public const int Validation_AAKeys_ReplacementProcessOTPLenghtNotValid = 1043;
        public const int Validation_AAKeys_ReplacementProcessCurrentMasterNotAssignedToThisUser = 1044;
        public const int Validation_AAKeys_ReplacementProcessTokenKeyIsNotTheReplacementKey = 1045;
        /// <summary>
        /// 1046, between 1045 and 1047, is
        /// Validation_Installations_InstallationIsNotTheFactoryInstallation, and 1049 and 1050 are
        /// OneTimePassword and Session codes, so the ReplacementProcess values are not contiguous.
        /// </summary>
        public const int Validation_AAKeys_ReplacementProcessContextDataStateNotValid = 1047;
        public const int Validation_AAKeys_ReplacementProcessOTPDoesNotMatch = 1048;
        public const int Validation_AAKeys_ReplacementProcessOTPMaxAttempsReached = 1051;
        /// <summary>
        /// 1056 through 1061 are consecutive; together with 1054, 1055 and 1062 from other
        /// prefixes, every number from 1054 to 1062 carries a PaperKeys name.
        /// </summary>
        public const int Validation_AAKeys_PaperKeysOTPEmptyOrNull = 1056;
        public const int Validation_AAKeys_PaperKeysOTPCharactersNotValid = 1057;
        public const int Validation_AAKeys_PaperKeysOTPLenghtNotValid = 1058;
        public const int Validation_AAKeys_PaperKeysContextDataStateNotValid = 1059;
        public const int Validation_AAKeys_PaperKeysOTPDoesNotMatch = 1060;
        public const int Validation_AAKeys_PaperKeysOTPMaxAttempsReached = 1061;

        /// <summary>
        /// 469 follows RKeys_NotFound (468); the three CannotBeProgrammed codes are 541, 542 and
        /// 544, interleaved with the AAKeys ones.
        /// </summary>
        public const int Validation_RKeys_RKeyNotValid = 469;
        public const int Validation_RKeys_CannotBeProgrammedBecauseRKeyIsNotNormalRKey = 541;
        public const int Validation_RKeys_CannotBeProgrammedBecauseRKeyMarkedAsDeleted = 542;
        public const int Validation_RKeys_CannotBeProgrammedBecauseRKeyIsAlreadyProgrammed = 544;

        /// <summary>
        /// 290 and 306 are the only Validation_Authentication codes; the PIN and PUK disabled and
        /// invalid states are under Authentication at 417 to 420.
        /// </summary>
        public const int Validation_Authentication_PINPUKLengthNotValid = 290;
        public const int Validation_Authentication_AssignedUserToThisKeyDoesNotMatchWithProgramType = 306;

        /// <summary>
        /// Validation_Users values run from 145 to 510 without a pattern; Validation_UserName below
        /// is a separate prefix at 1063 to 1066.
        /// </summary>
        public const int Validation_Users_UsernameNotValid = 145;
        public const int Validation_Users_PasswordNotValid = 146;
        public const int Validation_Users_IDUserNotValid = 156;
        public const int Validation_Users_IDFieldNotValid = 159;
        public const int Validation_Users_UserTypeNotAllowed = 169;
        public const int Validation_Users_UserCannotReceiveKey = 177;
        public const int Validation_Users_UserDoesNotHaveThatKey = 180;
        public const int Validation_Users_UsernameAlreadyExists = 239;
        public const int Validation_Users_UserCannotEnableDisableHimself = 294;
        public const int Validation_Users_UserCannotDeleteWithKeyAssigned = 510;
        /// <summary>
        /// 1063 to 1066 are consecutive and follow SecureServer_CLIQAPI_PaperKeysNotValid (1062).
        /// </summary>
        public const int Validation_UserName_Empty = 1063;
        public const int Validation_UserName_StartsWithWhiteSpaces = 1064;
        public const int Validation_UserName_LengthInvalid = 1065;
        public const int Validation_UserName_InvalidCharacters = 1066;

        /// <summary>
        /// 170 is the only Validation_Users_UserRights code; the UserRights failures themselves are
        /// 8, 166, 167 and 241.
        /// </summary>
        public const int Validation_Users_UserRights_UserRightIDNotValid = 170;

        /// <summary>
        /// 206 to 211 are consecutive; the email check is 385, declared last but far higher.
        /// </summary>
        public const int Validation_Users_ContactInformationItem_NotValid = 206;
        public const int Validation_Users_ContactInformationItem_GuidNotValid = 207;
        public const int Validation_Users_ContactInformationItem_TypeNotAllowed = 208;
        public const int Validation_Users_ContactInformationItem_NameNotValid = 209;
        public const int Validation_Users_ContactInformationItem_ValueNotValid = 210;
        public const int Validation_Users_ContactInformationItem_PrefixCodeNotValid = 211;
        public const int Validation_Users_ContactInformationItem_EmailNotValid = 385;

        /// <summary>
        /// Validation_Systems holds 258, 259, 447 to 449, 453, 473, 484, 502, 503, 508, 527, 1007,
        /// 1017, 1018, 1030 and 2078; one more,
        /// Validation_Systems_CannotPublishSystemOfThisInstallation (523), is declared further down
        /// next to the Publishing codes.
        /// </summary>
        public const int Validation_Systems_IDFieldNotValid = 258;
        public const int Validation_Systems_IDSystemNotValid = 259;
        public const int Validation_Systems_SystemNoNotValid = 447;
        public const int Validation_Systems_NotAllowedToUserCYMENEXGenerator = 448;
        public const int Validation_Systems_NotAllowedToUserIDCardsToExtractCYMENEX = 449;
        public const int Validation_Systems_NotAllowedToCreateSystemForThisInstallation = 453;
        public const int Validation_Systems_SecureCardNeededButNotDefined = 473;
        public const int Validation_Systems_IDCardNotValid = 484;
        public const int Validation_Systems_CannotDeleteSystemOfThisInstallation = 502;
        public const int Validation_Systems_CannotDeleteBecauseAlreadyPublished = 503;
        public const int Validation_Systems_CannotDeleteBecauseUsersWorkingWithIt = 508;
        public const int Validation_Systems_CannotDeleteBecauseThereIsAPublishingRequest = 527;
        /// <summary>
        /// The same suffix under Validation_SystemCYMENEXGenerator is 1008, one higher.
        /// </summary>
        public const int Validation_Systems_PrefixCannotContainNonAlphanumericCharacters = 1007;
        /// <summary>
        /// The same wording appears under three prefixes with three numbers:
        /// SystemIsBeingBackedUpAtThisMoment is 1017 here, 1011 under Validation_Backups and 1028
        /// under Validation_RestoreBackups; SystemIsBeingRequestedToPublish is 1018, 1012 and 1026.
        /// </summary>
        public const int Validation_Systems_SystemIsBeingBackedUpAtThisMoment = 1017;
        public const int Validation_Systems_SystemIsBeingRequestedToPublish = 1018;
        public const int Validation_Systems_SystemIsBeingRestoredUpAtThisMoment = 1030;
        /// <summary>
        /// 2078 is the largest value in the table.
        /// </summary>
        public const int Validation_Systems_SystemIsInUse = 2078;

        /// <summary>
        /// 157, 216, 236, 266, 311 and 1046; 311 is among SecureServer values 310 to 316.
        /// </summary>
        public const int Validation_Installations_IDInstallationNotValid = 157;
        public const int Validation_Installations_IDFieldNotValid = 216;
        public const int Validation_Installations_InstallationTypeNotValid = 236;
        public const int Validation_Installations_InstallationNameAlreadyExists = 266;
        public const int Validation_Installations_FactoryInstallationCannotBeEnabledDisabled = 311;
        public const int Validation_Installations_InstallationIsNotTheFactoryInstallation = 1046;

        /// <summary>
        /// 226 and 228 sit on either side of Resellers_ResellerEmailNotValid (227).
        /// </summary>
        public const int Validation_Resellers_IDResellerNotValid = 226;
        public const int Validation_Resellers_IDFieldNotValid = 228;

        /// <summary>
        /// 260, 265, 452 and 517; 517 follows AuditEvents_EventTypeNotValid (516) and precedes
        /// Programming_InsertedElementIsNotASIC2 (518).
        /// </summary>
        public const int Validation_Customers_IDCustomerNotValid = 260;
        public const int Validation_Customers_IDFieldNotValid = 265;
        public const int Validation_Customers_CustomerNotValidOrNotAllowedForThisInstallation = 452;
        public const int Validation_Customers_EmailError = 517;

        public const int Validation_InstallationRights_IDFieldNotValid = 218;
        public const int Validation_InstallationRights_CreateCLIQGoAndStandardCLIQSystemsFalse = 239;
        /// <summary>
        /// 611 to 613 are consecutive, between Certificates_ClientCertificateIsExpired (610) and
        /// Others_ServerIsInMaintenanceMode (614).
        /// </summary>
        public const int Validation_InstallationRights_IDCardsRightsTrueWithOpenSystemsWithIDCardFalse = 611;
        public const int Validation_InstallationRights_ShowSystemListAndOpenSystemsWithIDCardFalse = 612;
        public const int Validation_InstallationRights_UseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState = 613;

        /// <summary>
        /// 185, 186 and 187 are consecutive; the non-validation Enrolment codes are 191 and 192.
        /// </summary>
        public const int Validation_Enrolment_FCodeNotValid = 185;
        public const int Validation_Enrolment_KeyGroupNotValid = 186;
        public const int Validation_Enrolment_KeyUIDNotValid = 187;

        /// <summary>
        /// 194, 205 and 446 each sit beside the SetupOptions values they relate to by name (195,
        /// 204 and 445).
        /// </summary>
        public const int Validation_SetupOptions_IDComputerNotValid = 194;
        public const int Validation_SetupOptions_ComputerIDFieldNotValid = 205;
        public const int Validation_SetupOptions_UserIDFieldNotValid = 446;

        /// <summary>
        /// 231, 232 and 235; 233 and 234 between them belong to DCSSettings and ElectronicProducts
        /// validation.
        /// </summary>
        public const int Validation_PreselectedElectronicProducts_IDFieldNotValid = 231;
        public const int Validation_PreselectedElectronicProducts_ElectronicProductNotValid = 232;
        public const int Validation_PreselectedElectronicProducts_PreselectedElectronicProductTypeNotValid = 235;

        /// <summary>
        /// 1004 sits between Backup_RequestStatusNotValid (1003) and
        /// Validation_DataTypes_TimeValueNotValid (1005).
        /// </summary>
        public const int Validation_AutomaticBackupSettings_IDFieldNotValid = 1004;

        /// <summary>
        /// 233 is the only DCSSettings validation code; the other DCS settings codes are under
        /// Configuration at 63, 548 and 549.
        /// </summary>
        public const int Validation_DCSSettings_LastCharacterNotValid = 233;

        /// <summary>
        /// Validation_ElectronicProducts is spread over 234, 355, 362 to 365, 374 to 378, 381 to
        /// 384, 386 to 396, 627 and 2056.
        /// </summary>
        public const int Validation_ElectronicProducts_IDElectronicProductNotValid = 234;
        public const int Validation_ElectronicProducts_IDFieldNotValid = 355;
        public const int Validation_ElectronicProducts_BatterySettingsNotValid = 362;
        public const int Validation_ElectronicProducts_ShutdownTimeoutNotValid = 363;
        public const int Validation_ElectronicProducts_AuditRepeatTimeNotValid = 364;
        public const int Validation_ElectronicProducts_NumberOfTimeWindowsNotValid = 365;
        public const int Validation_ElectronicProducts_DelayLockTimeNotValid = 374;
        public const int Validation_ElectronicProducts_FeatureNotAvailableForThisElectronicProductType = 375;
        public const int Validation_ElectronicProducts_KeyHardTryNotValid = 376;
        public const int Validation_ElectronicProducts_GoodIndicationDelayNotValid = 377;
        public const int Validation_ElectronicProducts_BadIndicationDelayNotValid = 378;
        public const int Validation_ElectronicProducts_FirmwareNotAssigned = 381;
        public const int Validation_ElectronicProducts_FirmwareTypeNotValid = 382;
        public const int Validation_ElectronicProducts_DownloaderNotAssigned = 383;
        public const int Validation_ElectronicProducts_DownloaderTypeNotValid = 384;
        /// <summary>
        /// 386 through 396 are eleven consecutive values; MotorDriverNotCorrect (386) and
        /// MotorDriverNotValid (396) are different numbers, as is
        /// Validation_Users_ContactInformationItem_EmailNotValid at 385 just before the run.
        /// </summary>
        public const int Validation_ElectronicProducts_MotorDriverNotCorrect = 386;
        public const int Validation_ElectronicProducts_MotorDirectionNotValid = 387;
        public const int Validation_ElectronicProducts_MotorHardTryNotValid = 388;
        public const int Validation_ElectronicProducts_NumberOfPulsesNotValid = 389;
        public const int Validation_ElectronicProducts_PulseLengthNotValid = 390;
        public const int Validation_ElectronicProducts_DelayBetweenPulsesNotValid = 391;
        public const int Validation_ElectronicProducts_NumberOfTriesNotValid = 392;
        public const int Validation_ElectronicProducts_DelayBetweenTriesNotValid = 393;
        public const int Validation_ElectronicProducts_LowForceTailLengthNotValid = 394;
        public const int Validation_ElectronicProducts_PulseDelayNotValid = 395;
        public const int Validation_ElectronicProducts_MotorDriverNotValid = 396;
        /// <summary>
        /// 627 follows KeyAccesses_KeyAccessesNotUpdated (625) and
        /// SecureServer_CLIQAPI_HardwareConfigurationDataNotValid (626).
        /// </summary>
        public const int Validation_ElectronicProducts_ExternalMemoryNotValid = 627;
        public const int Validation_ElectronicProducts_ExportedOptionNotValid = 2056;

        /// <summary>
        /// 243 to 248 are consecutive, then 252 and 1008; the names encode the rule each value
        /// reports, such as a counter compared against a starting or maximum value.
        /// </summary>
        public const int Validation_SystemCYMENEXGenerator_NumDigitsMustBeBiggerThanZero = 243;
        public const int Validation_SystemCYMENEXGenerator_CurrentCounterMustBeBiggerOrEqualToStartingCounter = 244;
        public const int Validation_SystemCYMENEXGenerator_PrefixLengthPlusNumberOfDigitsIsBiggerThan15CharactersLong = 245;
        public const int Validation_SystemCYMENEXGenerator_PrefixCannotBeEmpty = 246;
        public const int Validation_SystemCYMENEXGenerator_PrefixCannotContainWhiteSpaces = 247;
        public const int Validation_SystemCYMENEXGenerator_CurrentCounterBiggerThanMaxPossibleValue = 248;
        public const int Validation_SystemCYMENEXGenerator_StartingCounterBiggerThanMaxPossibleValue = 252;
        public const int Validation_SystemCYMENEXGenerator_PrefixCannotContainNonAlphanumericCharacters = 1008;

        /// <summary>
        /// 261, 263, 366 and 367; 262 between them is Validation_DataTypes_DateTimeNotValid.
        /// </summary>
        public const int Validation_Downloaders_IDDownloaderNotValid = 261;
        public const int Validation_Downloaders_IDFieldNotValid = 263;
        public const int Validation_Downloaders_BinaryDataNotValid = 366;
        public const int Validation_Downloaders_FilenameNotValid = 367;

        /// <summary>
        /// 2001, 2005 to 2007 and 2014 slot into the gaps between the Bootloaders values above.
        /// </summary>
        public const int Validation_Bootloaders_IDBootloaderNotValid = 2001;
        public const int Validation_Bootloaders_BinaryDataNotValid = 2005;
        public const int Validation_Bootloaders_FilenameNotValid = 2006;
        public const int Validation_Bootloaders_BootloaderTypeNotValid = 2007;
        public const int Validation_Bootloaders_IDFieldNotValid = 2014;

        /// <summary>
        /// 334 and 335 are followed by Firmwares values 336 to 338; 371 to 373 follow
        /// Validation_DataTypes_ShortValueNotValid (370).
        /// </summary>
        public const int Validation_Firmwares_IDFirmwareNotValid = 334;
        public const int Validation_Firmwares_IDFieldNotValid = 335;
        public const int Validation_Firmwares_BinaryDataNotValid = 371;
        public const int Validation_Firmwares_FilenameNotValid = 372;
        public const int Validation_Firmwares_FirmwareTypeNotValid = 373;

        /// <summary>
        /// 275, 288, 361, 368, 369 and 563; 368 and 369 sit between the Downloaders validation
        /// codes (366, 367) and Validation_DataTypes_ShortValueNotValid (370).
        /// </summary>
        public const int Validation_Cylinders_IDCylinderNotValid = 275;
        public const int Validation_Cylinders_IDFieldNotValid = 288;
        public const int Validation_Cylinders_MaxNumCylindersExceeded = 361;
        public const int Validation_Cylinders_CylinderSetTypeError = 368;
        public const int Validation_Cylinders_CylinderIsProduced = 369;
        public const int Validation_Cylinders_SideCannotBeProgrammedBecauseCylinderSideIsAlreadyProgrammed = 563;

        /// <summary>
        /// 277, 297, 300 and 301; 297 is between ElectronicKeys_ElectronicKeyNotUpdated (296) and
        /// KeyGroups_KeyGroupNotUpdated (298).
        /// </summary>
        public const int Validation_KeyGroups_IDKeyGroupNotValid = 277;
        public const int Validation_KeyGroups_IDFieldNotValid = 297;
        public const int Validation_KeyGroups_KeyGroupTypeAlreadyApplied = 300;
        public const int Validation_KeyGroups_ElectronicKeysBelongingToKeyGroupAlreadyProgrammedOrWithCLIQIdentity = 301;

        /// <summary>
        /// 278, 295, 357 and 558; 558 is declared under a differently spelled prefix on the next
        /// lines.
        /// </summary>
        public const int Validation_ElectronicKeys_IDElectronicKeyNotValid = 278;
        public const int Validation_ElectronicKeys_IDFieldNotValid = 295;
        public const int Validation_ElectronicKeys_CLIQGONotAllowedForThisSystem = 357;
        public const int Validation_ElectornicKeys_CannotBeProgrammedBecauseElectronicKeyIsAlreadyProgrammed = 558;

        /// <summary>
        /// Validation_RemotePDs uses 2023, 2029, 2033, 2035, 2037 and 2052; the numbers from 2022
        /// to 2052 hold RemotePD-named codes under several prefixes, including RemotePDs,
        /// RemotePDAPI, Programming, TransceiverReader and SecureServer_CLIQAPI.
        /// </summary>
        public const int Validation_RemotePDs_IDRemotePDNotValid = 2023;
        public const int Validation_RemotePDs_IDFieldNotValid = 2029;
        public const int Validation_RemotePDs_CannotBeProgrammedBecauseIsAlreadyProgrammed = 2033;
        public const int Validation_RemotePDs_RemotePDsCanOnlyExistInCWMSystems = 2035;
        public const int Validation_RemotePDs_RemotePDAPITooOld = 2037;
        public const int Validation_RemotePDs_RemotePDIsNotPrepared = 2052;

        /// <summary>
        /// 302 is directly below MechanicalPositons_MechanicalPositionNotFound (303).
        /// </summary>
        public const int Validation_MechanicalPositions_IDMechanicalPositionNotValid = 302;

        /// <summary>
        /// 317 and 318 start the run 317 to 320 of CKey-named codes.
        /// </summary>
        public const int Validation_CKeys_IDCKeyNotValid = 317;
        public const int Validation_CKeys_IDFieldNotValid = 318;

        /// <summary>
        /// Validation_CLIQPreparation and Validation_CLIQPreparationSettings are separate prefixes:
        /// the first uses 404, 407 and 628, the second 426, 456 and 2019 to 2021.
        /// </summary>
        public const int Validation_CLIQPreparation_ElementTypeNotValid = 404;
        public const int Validation_CLIQPreparation_MarkingNullOrEmpty = 407;

        public const int Validation_CLIQPreparationSettings_IDFieldNotValid = 426;
        public const int Validation_CLIQPreparationSettings_MarkingTooLong = 456;
        /// <summary>
        /// 628 carries the Validation_CLIQPreparation prefix although it is declared among the
        /// Settings entries.
        /// </summary>
        public const int Validation_CLIQPreparation_MarkingNotValid = 628;
        /// <summary>
        /// 2019 to 2021 follow the last Bootloaders value, 2018.
        /// </summary>
        public const int Validation_CLIQPreparationSettings_BootloaderNotValid = 2019;
        public const int Validation_CLIQPreparationSettings_DownloaderNotValid = 2020;
        public const int Validation_CLIQPreparationSettings_FirmwareNotValid = 2021;
        
        /// <summary>
        /// 514 differs from AuditEvents_EventTypeNotValid (516), which has the same suffix.
        /// </summary>
        public const int Validation_AuditEvents_EventTypeNotValid = 514;

        /// <summary>
        /// Publishing codes are split across two places: 588, 629 and 635 here, and 524 to 526
        /// further down; with this Validation_Systems value at 523, the numbers 523 to 526 are all
        /// publishing-related by name.
        /// </summary>
        public const int Validation_Systems_CannotPublishSystemOfThisInstallation = 523;
        public const int Publishing_RequestIDNotValid = 588;
        public const int Publishing_ThereAreNoElementsToPublish = 629;

        public const int Publishing_CylsInKeyLOALNotProgrammed = 635;
        /// <summary>
        /// Validation_Backups uses 1009 to 1012; Backup_RequestIDNotValid (1014) and
        /// Backup_SystemNotBackup (1013), declared further down, fill the rest of 1009 to 1014.
        /// </summary>
        public const int Validation_Backups_CannotRequestManualBackupBecauseUserWorkingWithASystem = 1009;
        public const int Validation_Backups_SystemIsStillUsedBySomebody = 1010;
        public const int Validation_Backups_SystemIsBeingBackedUpAtThisMoment = 1011;
        public const int Validation_Backups_SystemIsBeingRequestedToPublish = 1012;
        public const int Backup_RequestIDNotValid = 1014;

        /// <summary>
        /// 1026, 1027 and 1028 are consecutive, then 1081 and 1086; the latter two border
        /// TransferSystem values 1083 to 1085.
        /// </summary>
        public const int Validation_RestoreBackups_SystemIsBeingRequestedToPublish = 1026;
        public const int Validation_RestoreBackups_SystemIsStillUsedBySomebody = 1027;
        public const int Validation_RestoreBackups_SystemIsBeingBackedUpAtThisMoment = 1028;
        public const int Validation_RestoreBackups_BackupsSystemRequestExists = 1081;
        public const int Validation_RestoreBackups_CannotRestoreBecauseUserWorkingWithASystem = 1086;

        /// <summary>
        /// 162 and 183; 183 follows Validation_General_RecordVersionNotValid (182).
        /// </summary>
        public const int Edition_EditConflict = 162;
        public const int Edition_RecordOutOfDate = 183;

        /// <summary>
        /// Programming uses 518, 519, 522, 531 to 538, 545, 546, 559, 560, 564, 597, 598, 604, 644
        /// to 646, 2034, 2054, 2059 and 2060.
        /// </summary>
        public const int Programming_InsertedElementIsNotASIC2 = 518;
        /// <summary>
        /// ElementInRMode (519) and ElementNotInRMode (560) name opposite states with different
        /// numbers, so a receiver can tell which way the mode check failed.
        /// </summary>
        public const int Programming_ElementInRMode = 519;
        public const int Programming_NotPreselectedElectronicProductAssignedForThisKindOfElement = 522;
        public const int Programming_ProgrammedIdentityIsNotTheExpected = 531;
        public const int Programming_ProgrammedCLIQIdentityUIDNotGenerated = 532;
        public const int Programming_GeneratedCLIQIdentityNotSaved = 533;
        public const int Programming_MarkingNotSaved = 534;
        public const int Programming_ElectronicProductAssignedNotSaved = 535;
        public const int Programming_ProgrammingInformationNotSaved = 536;
        public const int Programming_TraceabilityInformationNotSaved = 537;
        /// <summary>
        /// 538 is distinct from CLIQPreparationCustom_MarkingAlreadyExists (406).
        /// </summary>
        public const int Programming_MarkingAlreadyExists = 538;
        public const int Programming_ProgrammedRKeyHWGroupNotGenerated = 545;
        public const int Programming_ErrorSettingInstallationRKeyGroup = 546;
        public const int Programming_KeyGroupHWGroupNotGenerated = 559;
        public const int Programming_ElementNotInRMode = 560;
        public const int Programming_CylinderCLIQIdentityNotGenerated = 564;
        public const int Programming_ErrorGeneratingLOALOfDynamicKey = 597;
        public const int Programming_ErrorGeneratingLOAKAndLOUKOfCylinder = 598;
        public const int Programming_DSTInformationNotSaved = 604;
        public const int Programming_SerialNoCannotBeReadBecauseOnlyDownloaderSoCannotBeProgrammedInRMode = 644;
        public const int Programming_ElementPreparedToBeACKey = 645;
        public const int Programming_ElementPreparedToBeAKey = 646;
        public const int Programming_RemotePDCLIQIdentityNotGenerated = 2034;
        public const int Programming_ReviveElementVersionToDownloadOlderThanCurrentFirmwareVersion = 2054;
        public const int Programming_ErrorSettingBLEException = 2059;
        public const int Programming_ErrorSettingBLEToNormalKeyException = 2060;

        /// <summary>
        /// BackupStorageManager uses 1021 to 1025, 1029, 1031 to 1033, 1052, 1053 and 1082; 1030
        /// between them is Validation_Systems_SystemIsBeingRestoredUpAtThisMoment.
        /// </summary>
        public const int BackupStorageManager_BackupFileCannotBeFound = 1021;
        public const int BackupStorageManager_BaseLocationNotValid = 1022;
        public const int BackupStorageManager_BackupInfoDataNotValid = 1023;
        public const int BackupStorageManager_BackupFileAlreadyExists = 1024;
        public const int BackupStorageManager_BackupFileCannotBeCreated = 1025;
        public const int BackupStorageManager_BackupFilenameNotValid = 1029;
        public const int BackupStorageManager_BackupFileCannotBeRead = 1031;
        public const int BackupStorageManager_BackupFileHashNotValid = 1032;
        public const int BackupStorageManager_BackupFileCannotBeDeleted = 1033;
        public const int BackupStorageManager_CannotLoadConfigurationFile = 1052;
        public const int BackupStorageManager_CannotCreateAmazonS3Client = 1053;
        public const int BackupStorageManager_BackupCompleteFileListCannotBeRead = 1082;

        /// <summary>
        /// The RequestResult names match HTTP reason phrases, but 550 to 555 are this table's own
        /// numbers, not HTTP status codes, so an HTTP status cannot be passed through as one of
        /// these values.
        /// </summary>
        public const int DCS_DCSCertificateNotFound = 547;
        public const int DCS_RequestResult_Forbidden = 550;
        public const int DCS_RequestResult_BadRequest = 551;
        public const int DCS_RequestResult_URINotFound = 552;
        public const int DCS_RequestResult_MethodNotAllowed = 553;
        public const int DCS_RequestResult_UnsupportedMediaType = 554;
        public const int DCS_RequestResult_InternalServcerError = 555;

        /// <summary>
        /// 287 is the only value under this prefix; the other client-certificate codes are
        /// Certificates_ClientCertificateNotValid (609) and Certificates_ClientCertificateIsExpired
        /// (610).
        /// </summary>
        public const int SecureServerCertificates_ClientCertificateNotFound = 287;

        /// <summary>
        /// The SecureServer General, SecureSessions, OperationContext and Multicommand values are
        /// declared out of numeric order; 310 to 316 alternate between OperationContext,
        /// Multicommand and two foreign codes, 311 and 314.
        /// </summary>
        public const int SecureServer_General_AACompanyCodeNotMaches = 411;
        public const int SecureServer_SecureSessions_TokenKeyParseError = 414;
        public const int SecureServer_SecureSessions_SessionNotFound = 415;
        public const int SecureServer_OperationContext_NotFound = 310;
        public const int SecureServer_OperationContext_OperationContextTypeNotValid = 316;
        public const int SecureServer_OperationContext_OperationContextInvalid = 322;
        public const int SecureServer_OperationContext_OperationContextStatusNotValid = 323;
        public const int SecureServer_Multicommand_NotAllCommandsExecuted = 312;
        public const int SecureServer_Multicommand_NotAllCommandResultsAreOK = 313;
        public const int SecureServer_Multicommand_CommandResponsesDoNotMatchWithCommandsSent = 315;
        /// <summary>
        /// SecureServer_CLIQAPI is the largest block; its first run, 324 to 333, is consecutive.
        /// </summary>
        public const int SecureServer_CLIQAPI_ResponseDataLengthNotValid = 324;
        public const int SecureServer_CLIQAPI_AACodeNotValid = 325; //Unknown AA Code
        public const int SecureServer_CLIQAPI_FCodeNotValid = 326;
        public const int SecureServer_CLIQAPI_ProgrammingModeNotValid = 327;
        public const int SecureServer_CLIQAPI_SystemNotFound = 328; //System not found
        public const int SecureServer_CLIQAPI_TokenKeyGroupNotValid = 329;
        public const int SecureServer_CLIQAPI_TokenKeyUIDNotValid = 330;
        public const int SecureServer_CLIQAPI_TokenKeyIsDisabled = 331;
        public const int SecureServer_CLIQAPI_TokenKeyCannotPerformThisOperation = 332;
        public const int SecureServer_CLIQAPI_GroupDoesNotExist = 333;
        /// <summary>
        /// 345 to 354 form the second consecutive run.
        /// </summary>
        public const int SecureServer_CLIQAPI_ActiveDatabaseNotValid = 345;
        public const int SecureServer_CLIQAPI_KSWIDNotFound = 346;
        public const int SecureServer_CLIQAPI_KPWDNotFound = 347;
        public const int SecureServer_CLIQAPI_KPWDNotValid = 348;
        public const int SecureServer_CLIQAPI_GenerateAuthenticationData = 349;
        public const int SecureServer_CLIQAPI_RandomNumberRequestLEngthNotValid = 350;
        public const int SecureServer_CLIQAPI_ReadRNGStateError = 351;
        public const int SecureServer_CLIQAPI_InitializeRNDGeneratorError = 352;
        public const int SecureServer_CLIQAPI_SetRNDGeneratorStateError = 353;
        public const int SecureServer_CLIQAPI_GetRNDGeneratorStateError = 354;
        /// <summary>
        /// 397 to 401 are consecutive; 413 and 457 to 459 follow later.
        /// </summary>
        public const int SecureServer_CLIQAPI_CreateSystemKeyError = 397;
        public const int SecureServer_CLIQAPI_CreateCryptoKeyError = 398;
        public const int SecureServer_CLIQAPI_CryptoKeyNotFound = 399;
        public const int SecureServer_CLIQAPI_RandomModifierNotFound = 400;
        public const int SecureServer_CLIQAPI_RandomModifierMACNotValid = 401;
        public const int SecureServer_CLIQAPI_VerifyAuthenticationData = 413;
        public const int SecureServer_CLIQAPI_TokenKeyCannotBeFound = 457;
        public const int SecureServer_CLIQAPI_CLIQAPIGeneralFunctionOnlyForAES = 458;
        public const int SecureServer_CLIQAPI_SystemCannotBeCreated = 459;
        /// <summary>
        /// 464 and 465 form a delete pair; 470 to 472 are consecutive and sit after
        /// Validation_RKeys_RKeyNotValid (469).
        /// </summary>
        public const int SecureServer_CLIQAPI_DeleteAAKeyError = 464;
        public const int SecureServer_CLIQAPI_DeleteRKeyError = 465;
        public const int SecureServer_CLIQAPI_SystemKeyNotFound = 470;
        public const int SecureServer_CLIQAPI_RandomModifierNotCreated = 471;
        public const int SecureServer_CLIQAPI_GroupNotCreated = 472;
        /// <summary>
        /// 475 to 482 are consecutive and all concern IDCard, CYMENEX or encryption-key
        /// information; 483 is Keys_KeyTypeNotValid.
        /// </summary>
        public const int SecureServer_CLIQAPI_NotPossibleToLinkSystemWithIDCard = 475;
        public const int SecureServer_CLIQAPI_CannotCreateLinkSystemWithIDCard = 476;
        public const int SecureServer_CLIQAPI_IDCardAlreadyLinkedWithCYMENEX = 477;
        public const int SecureServer_CLIQAPI_CYMENEXAlreadyLinkedWithIDCard = 478;
        public const int SecureServer_CLIQAPI_IDCardStatusNotValid = 479;
        public const int SecureServer_CLIQAPI_EncryptionKeyInformationNotFound = 480;
        public const int SecureServer_CLIQAPI_EncryptionKeyInformationNotCreated = 481;
        public const int SecureServer_CLIQAPI_IDCardInformationNotFound = 482;
        public const int SecureServer_CLIQAPI_WaferDataNotValid = 520;
        public const int SecureServer_CLIQAPI_CheckExistsSystemKeyError = 528;
        public const int SecureServer_CLIQAPI_GroupNotFound = 529;
        public const int SecureServer_CLIQAPI_CylinderMotorNotValid = 565;
        /// <summary>
        /// 592 to 595 and 599 to 603 are export codes; 597 and 598 between them are Programming
        /// values.
        /// </summary>
        public const int SecureServer_CLIQAPI_WriteExportHeaderError = 592;
        public const int SecureServer_CLIQAPI_SelectSystemKeysToExportToManagerError = 593;
        public const int SecureServer_CLIQAPI_SelectGroupsToExportToManagerError = 594;
        public const int SecureServer_CLIQAPI_AtLeast2MasterCKeysMustBeIncluded = 595;
        public const int SecureServer_CLIQAPI_ExportSecureInformationToManagerError = 599;
        public const int SecureServer_CLIQAPI_ExportSystemKeysSecureInformationError = 600;
        public const int SecureServer_CLIQAPI_ExportGroupsSecureInformationError = 601;
        public const int SecureServer_CLIQAPI_ExportSystemSecureInformationError = 602;
        public const int SecureServer_CLIQAPI_ExportFileEncryptionSecureInformationError = 603;
        /// <summary>
        /// 605 sits between Programming_DSTInformationNotSaved (604) and
        /// SecureServer_Systems_MaxPINCodeTriesReached (606).
        /// </summary>
        public const int SecureServer_CLIQAPI_SerialNoEncryptionKeyNotFound = 605;
        public const int SecureServer_CLIQAPI_HardwareConfigurationDataNotValid = 626;
        /// <summary>
        /// 630 to 634 are consecutive; 635 after them is Publishing_CylsInKeyLOALNotProgrammed.
        /// </summary>
        public const int SecureServer_CLIQAPI_ReadActiveDownloaderFirmwareInformation = 630;
        public const int SecureServer_CLIQAPI_ErrorEncryptingFwOrDld = 631;
        public const int SecureServer_CLIQAPI_FirmwareOrDownloaderNotValidForEncryption = 632;
        public const int SecureServer_CLIQAPI_IncorrectVersionInformationForFwOrDldEncryption = 633;
        public const int SecureServer_CLIQAPI_ActiveApplicationInformatiojnNotValid = 634;
        /// <summary>
        /// 642 and 643 are a pair with the ACK term; 644 is a Programming code.
        /// </summary>
        public const int SecureServer_CLIQAPI_ACKElementNotPresent = 642;
        public const int SecureServer_CLIQAPI_ACKUnknownCommandCode = 643;
        /// <summary>
        /// 1020 and 1034 to 1038 are backup export codes; 1021 to 1033 between them are mostly
        /// BackupStorageManager values.
        /// </summary>
        public const int SecureServer_CLIQAPI_ExportSecureInformationToBackupError = 1020;
        public const int SecureServer_CLIQAPI_BackupSystemSecureInformationError = 1034;
        public const int SecureServer_CLIQAPI_SelectGroupsToExportToBackupError = 1035;
        public const int SecureServer_CLIQAPI_BackupGroupsSecureInformationError = 1036;
        public const int SecureServer_CLIQAPI_SelectSystemKeysToExportToBackupError = 1037;
        public const int SecureServer_CLIQAPI_BackupSystemKeysSecureInformationError = 1038;
        public const int SecureServer_CLIQAPI_PaperKeysNotValid = 1062;
        /// <summary>
        /// 1067 to 1073 are consecutive import and restore codes, ending just below the CustomTask
        /// run at 1074.
        /// </summary>
        public const int SecureServer_CLIQAPI_ImportSecureInformationFromBackupError = 1067;
        public const int SecureServer_CLIQAPI_ReadImportHeaderError = 1068;
        public const int SecureServer_CLIQAPI_ReadImportHeaderIsNotBackup = 1069;
        public const int SecureServer_CLIQAPI_ImportSystemSecureInformationFromBackupError = 1070;
        public const int SecureServer_CLIQAPI_RestoreGroupsSecureInformationError = 1071;
        public const int SecureServer_CLIQAPI_RestoreSystemKeysSecureInformationError = 1072;
        public const int SecureServer_CLIQAPI_ImportSystemCreateCryptoKeysWhenRestoringBackupError = 1073;
        /// <summary>
        /// 2039, 2040, 2047 and 2048 carry RemotePD names; 2049 sits beside
        /// SecureServer_CLIQPreparation_SerialNoMACAddressMArkingCannotBeUpdated (2050).
        /// </summary>
        public const int SecureServer_CLIQAPI_CheckExistsRemotePDError = 2039;
        public const int SecureServer_CLIQAPI_CreateRemotePDError = 2040;
        public const int SecureServer_CLIQAPI_SelectRemotePDsToExportToManagerError = 2047;
        public const int SecureServer_CLIQAPI_SelectRemotePDsToExportToBackupError = 2048;
        public const int SecureServer_CLIQAPI_SerialNoMACAddressEncryptionKeyNotFound = 2049;

        /// <summary>
        /// 379 and 380 are consecutive; 494 and 497 sit near the KeyAccesses and Downloaders values
        /// around them.
        /// </summary>
        public const int SecureServer_Binaries_BinaryDataNotSaved = 379;
        public const int SecureServer_Binaries_BinaryDataNotValid = 380;
        public const int SecureServer_Binaries_BinaryDataNotFound = 494;
        public const int SecureServer_Binaries_BinaryDataNotDeleted = 497;

        /// <summary>
        /// 402 and 403 are distinct from the EncryptionKeys values 52 to 56.
        /// </summary>
        public const int SecureServer_EncryptionKeys_EncryptionKeyNotFound = 402;
        public const int SecureServer_EncryptionKeys_EncryptionKeyNotCreated = 403;

        /// <summary>
        /// 408 to 410 and 412 are the low values; 411 between them is
        /// SecureServer_General_AACompanyCodeNotMaches. The later ones are 618, 619, 636 and 2050.
        /// </summary>
        public const int SecureServer_CLIQPreparation_ElementInNotValidProgrammingMode = 408;
        public const int SecureServer_CLIQPreparation_SerialNoAlreadyExistsInDatabase = 409;
        public const int SecureServer_CLIQPreparation_ElementIsNotASIC2 = 410;
        public const int SecureServer_CLIQPreparation_SerialNoCannotBeRegistered = 412;
        public const int SecureServer_CLIQPreparation_SerialNoDoesNotExistsInDatabase = 618;
        public const int SecureServer_CLIQPreparation_SerialNoCannotBeDeleted = 619;
        public const int SecureServer_CLIQPreparation_ErrorUpdatingFirmware = 636;
        public const int SecureServer_CLIQPreparation_SerialNoMACAddressMArkingCannotBeUpdated = 2050;

        /// <summary>
        /// SecureServer_Systems uses 451, 485, 2077, 511, 608 and 606, declared out of order;
        /// SecureServer_CLIQAPI_NotPossibleToGenerateNewPINCodesBatch (486) is listed among them
        /// under its own prefix.
        /// </summary>
        public const int SecureServer_Systems_CYMENEXAlreadyExists = 451;
        public const int SecureServer_Systems_IDCardNotExists = 485;
        public const int SecureServer_Systems_IDCardVersionMismatch = 2077;
        public const int SecureServer_CLIQAPI_NotPossibleToGenerateNewPINCodesBatch = 486;
        public const int SecureServer_Systems_CYMENEXDoesNotExist = 511;
        public const int SecureServer_Systems_PINCodeNotValid = 608;
        public const int SecureServer_Systems_MaxPINCodeTriesReached = 606;
                
        /// <summary>
        /// Encrypt takes 566 to 574 and Decrypt 575 to 577 and 579 to 584; no fixed offset links an
        /// Encrypt code to its Decrypt counterpart, for example DependencyTimeout is 566 and 575 (9
        /// apart) while KeyUnavailable is 570 and 580 (10 apart).
        /// </summary>
        public const int SecureServer_ExternalSecurityProvider_Encrypt_DependencyTimeout = 566;
        public const int SecureServer_ExternalSecurityProvider_Encrypt_Disabled = 567; 
        public const int SecureServer_ExternalSecurityProvider_Encrypt_InvalidGrantToken = 568;  
        public const int SecureServer_ExternalSecurityProvider_Encrypt_InvalidKeyUsage = 569; 
        public const int SecureServer_ExternalSecurityProvider_Encrypt_KeyUnavailable = 570;  
        public const int SecureServer_ExternalSecurityProvider_Encrypt_KMSInternalError = 571;  
        public const int SecureServer_ExternalSecurityProvider_Encrypt_KMSInvalidState = 572; 
        public const int SecureServer_ExternalSecurityProvider_Encrypt_NotFound = 573;  
        public const int SecureServer_ExternalSecurityProvider_Encrypt_EncryptGeneralError = 574; 
        public const int SecureServer_ExternalSecurityProvider_Decrypt_DependencyTimeout = 575;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_Disabled = 576;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_InvalidCipherText = 577;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_InvalidGrantToken = 579;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_KeyUnavailable = 580; 
        public const int SecureServer_ExternalSecurityProvider_Decrypt_KMSInternalError = 581; 
        public const int SecureServer_ExternalSecurityProvider_Decrypt_KMSInvalidState = 582;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_NotFound = 583;  
        public const int SecureServer_ExternalSecurityProvider_Decrypt_DecryptGeneralError = 584; 
        /// <summary>
        /// 585 to 587 are the three values without an Encrypt_ or Decrypt_ segment.
        /// </summary>
        public const int SecureServer_ExternalSecurityProvider_DecryptError = 585; 
        public const int SecureServer_ExternalSecurityProvider_EncryptError = 586; 
        public const int SecureServer_ExternalSecurityProvider_UnknownError = 587;  

        /// <summary>
        /// 589 to 591 follow Publishing_RequestIDNotValid (588).
        /// </summary>
        public const int SecureServer_PublishRequests_NotCreated = 589;
        public const int SecureServer_PublishRequests_NotDeleted = 590;
        public const int SecureServer_PublishRequests_NotFound = 591;

        /// <summary>
        /// 1015, 1016 and 1019; 1017 and 1018 between them are Validation_Systems codes.
        /// </summary>
        public const int SecureServer_BackupRequests_NotCreated = 1015;
        public const int SecureServer_BackupRequests_NotDeleted = 1016;
        public const int SecureServer_BackupRequests_NotFound = 1019;

        /// <summary>
        /// RemotePDAPI holds 2032, 2036, 2038, 2041 to 2046 and 2051; 2041 to 2046 are consecutive.
        /// </summary>
        public const int RemotePDAPI_GetRemotePDIdentityError = 2032;
        public const int RemotePDAPI_GetRemotePDVersionError = 2036;
        public const int RemotePDAPI_WipeError = 2038;
        public const int RemotePDAPI_DownloadFirmwareError = 2041;
        public const int RemotePDAPI_DownloadBootloaderError = 2042;
        public const int RemotePDAPI_ProgramRemotePDWithConfigFileError = 2043;
        public const int RemotePDAPI_GetRemotePDMACAddressError = 2044;
        public const int RemotePDAPI_GetRemotePDSerialNumberError = 2045;
        public const int RemotePDAPI_GetRemotePDBootloaderVersionError = 2046;
        public const int RemotePDAPI_PrepareRemotePDWithConfigFileError = 2051;


        /// <summary>
        /// 483 is the only Keys value and sits between
        /// SecureServer_CLIQAPI_IDCardInformationNotFound (482) and
        /// Validation_Systems_IDCardNotValid (484).
        /// </summary>
        public const int Keys_KeyTypeNotValid = 483;

        /// <summary>
        /// 524 to 526 follow Validation_Systems_CannotPublishSystemOfThisInstallation (523)
        /// declared further up, and precede
        /// Validation_Systems_CannotDeleteBecauseThereIsAPublishingRequest (527).
        /// </summary>
        public const int Publishing_SystemNotPublished = 524;
        public const int Publishing_RequestStatusNotValid = 525;
        public const int Publishing_RequestThisCYMENEXAlreadyExists = 526;

        /// <summary>
        /// TransferSystem uses 620 to 622 and 1083 to 1085, two consecutive triples.
        /// </summary>
        public const int TransferSystem_SystemOpened = 620;
        public const int TransferSystem_PublishRequest = 621;
        public const int TransferSystem_TranferingError = 622;
        public const int TransferSystem_AutomaticBackupProcessing = 1083;
        public const int TransferSystem_ManualBackupRequest = 1084;
        public const int TransferSystem_RestoreRequest = 1085;

        /// <summary>
        /// 637 to 641 are consecutive and all carry the Wipe prefix.
        /// </summary>
        public const int Wipe_WipeError = 637;
        public const int Wipe_ElementTypeNotValid = 638;
        public const int Wipe_UnsupportedProgrammingMode = 639;
        public const int Wipe_CYMENEXNotFoundInDatabase = 640;
        public const int Wipe_NotPossibleToWipeMasterAAKeys = 641;

        /// <summary>
        /// 1002 and 1003 sit just above TransceiverReader_BackupRequestError (1001); 1013 falls
        /// inside the Validation_Backups run 1009 to 1014.
        /// </summary>
        public const int Backup_RequestTypeNotValid = 1002;
        public const int Backup_RequestStatusNotValid = 1003;
        public const int Backup_SystemNotBackup = 1013;

        /// <summary>
        /// 1039 follows SecureServer_CLIQAPI_BackupSystemKeysSecureInformationError (1038) and
        /// precedes Users_UserMainEmailNotFound (1040).
        /// </summary>
        public const int Restore_RestoreInformationNotFound = 1039;

        /// <summary>
        /// 1049 falls inside the Validation_AAKeys ReplacementProcess numbers 1041 to 1051.
        /// </summary>
        public const int OneTimePassword_CannotBeGenerated = 1049;

        /// <summary>
        /// 1074 to 1079 are consecutive; TransceiverReader_CustomTaskError (1080) continues the
        /// sequence under another prefix.
        /// </summary>
        public const int CustomTask_TypeNotValidException = 1074;
        public const int CustomTask_RebuildBackupListStateNotValidException = 1075;
        public const int CustomTask_RebuildBackupListAlreadyExistsException = 1076;
        public const int CustomTask_RebuildBackupListCustomTaskCannotBeCreatedException = 1077;
        public const int CustomTask_CannotBeFoundException = 1078;
        public const int CustomTask_DataNotValidException = 1079;

        /// <summary>
        /// 2068 to 2070 are consecutive, and 2071 is TransceiverReader_MarkingResultsError.
        /// </summary>
        public const int SearchMarkings_ElementTypeNotValid = 2068;
        public const int SearchMarkings_FilterLengthNotValid = 2069;
        public const int SearchMarkings_FilterContainsNotValidCharacters = 2070;

        #endregion
    }
}
