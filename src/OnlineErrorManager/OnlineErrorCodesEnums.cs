namespace OnlineErrorManager
{
    // The fault codes by subject, as the client reads them from a service fault. Their numbers are
    // those the service side gives the same failures (FaultGenerator, HttpFaultGenerator and the
    // shared OnlineErrorCodes). A member marked "numbered here" has no number in those sources; it
    // gets one of its own above them, so that no two codes share a number.

    public enum NamedPipesLibraryErrorCodes
    {
        CommunicationProblemWithBackgroundWindowsService = 284,
        GeneralKeyChanged = 2067,
    }

    public enum OnlineErrorCodesAAKeysManagerType
    {
        NotDeleted = 77,
        NotDisabled = 78,
        NotUpdated = 79,
        NotAdded = 81,
        NotResetPINPUKTries = 82,
        NotPINTriesUpdated = 83,
        NotPUKTriesUpdated = 84,
        NotFound = 85,
        InstallationNotAssignedToAAKey = 86,
        OnlyNormalAAKeysCanBeDeleted = 461,
        NotPossibleToRegisterInDCS = 556,
    }

    public enum OnlineErrorCodesAuditEventsType
    {
        GetRange = 512,
        TypeNotValid = 516,
    }

    public enum OnlineErrorCodesBootloadersManagerType
    {
        NotFound = 2002,
        NotCreated = 2004,
        NotDeleted = 2008,
        NotDeleted_IsAssigned = 2009,
        NotDeleted_IsAssigned_ForPreselected = 2010,
        NotDeleted_IsAssigned_ForCLIQPreparation = 2011,
        BinaryDataNotCreated = 2012,
        BinaryCannotBeRestoredIntoTheSecureServer = 2013,
        NotUpdated_IsAssigned = 2015,
        NotUpdated_IsAssigned_ForPreselected = 2016,
        NotUpdated_IsAssigned_ForCLIQPreparation = 2017,
        NotUpdated = 2018,
    }

    public enum OnlineErrorCodesBrandingCodesManagerType
    {
        NotFound = 61,
        NotAdded = 62,
        NotValid = 219,
    }

    public enum OnlineErrorCodesCKeysManagerType
    {
        NotFound = 319,
        NormalCKeyNotCreated = 360,
        OnlyNormalCKeysCanBeDeleted = 435,
        NotDeleted = 436,
        AlreadyExported = 439,
        NotUpdated = 2031,
        AlreadyProgrammed = 2062,
    }

    public enum OnlineErrorCodesCLIQAPIACKs
    {
        NotPresent = 642,
        InvalidCommandCode = 643,
    }

    public enum OnlineErrorCodesCLIQAPIAuthentication
    {
        RequestAuthenticationData = 349,
        VerificationAuthenticationData = 413,
    }

    public enum OnlineErrorCodesCLIQAPICLIQ
    {
        AACodeNotValid = 325,
        FCodeNotValid = 326,
        ProgrammingModeNotValid = 327,
    }

    public enum OnlineErrorCodesCLIQAPICryptoKeysManager
    {
        CreateCryptoKey = 398,
        NotFound = 399,
    }

    public enum OnlineErrorCodesCLIQAPIEncryption
    {
        KeyInformationNotFound = 480,
        KeyInformationNotCreated = 481,
    }

    public enum OnlineErrorCodesCLIQAPIExport
    {
        CreatingAndAddingDataToDatabase = 1020,
    }

    public enum OnlineErrorCodesCLIQAPIFirmwareDiagnostics
    {
        ReadWaferData = 520,
        ReadHardwareConfigurationData = 626,
        ReadActiveDownloaderFirmwareInformation = 630,
    }

    public enum OnlineErrorCodesCLIQAPIFirmwareEncryption
    {
        EncryptFirmwareOrDownloaderText = 10012, // numbered here
        FwDldInvalid = 10013, // numbered here
        FwDldVersionWrong = 10014, // numbered here
    }

    public enum OnlineErrorCodesCLIQAPIGeneral
    {
        ActiveDatabaseNotValid = 345,
        FunctionOnlyForAESDatabase = 458,
    }

    public enum OnlineErrorCodesCLIQAPIGroupsManager
    {
        CreateGroup = 472,
        GroupNotFound = 529,
    }

    public enum OnlineErrorCodesCLIQAPIIDCards
    {
        CannotLinkSystemWithIDCard = 475,
        CannotCreateLinkSystemWithIDCard = 476,
        IDCardAlreadyExists = 477,
        CYMENEXAlreadyExists = 478,
        IDCardStatusNotValid = 479,
        IDCardInformationNotFound = 482,
        ErrorGenerateNewINCodesBatch = 486,
    }

    public enum OnlineErrorCodesCLIQAPIImport
    {
        CreatingAndAddingDataToDatabase = 1067,
    }

    public enum OnlineErrorCodesCLIQAPIQueryAndResponse
    {
        ResponseDataLengthNotValid = 324,
    }

    public enum OnlineErrorCodesCLIQAPIRandomModifiersManager
    {
        NotFound = 400,
        MACNotValid = 401,
        CreateRandomModifier = 471,
    }

    public enum OnlineErrorCodesCLIQAPIRandomNumberGenerator
    {
        RequestedLengthNotValid = 350,
        ReadFromFlash = 351,
        InitializeGenerator = 352,
        SetState = 353,
        GetState = 354,
    }

    public enum OnlineErrorCodesCLIQAPIRemotePD
    {
        GetRemotePDIdentity = 2032,
        GetRemotePDVersion = 2036,
        Wipe = 2038,
        DownloadFirmware = 2041,
        DownloadBootloader = 2042,
        ProgramRemotePDWithConfigFile = 2043,
        GetRemotePDMACAddress = 2044,
        GetRemotePDSerialNumber = 2045,
        GetRemotePDBootloaderVersion = 2046,
        PrepareRemotePDWithConfigFile = 2051,
    }

    public enum OnlineErrorCodesCLIQAPIRemotePDsManager
    {
        CheckExistsRemotePD = 2039,
        CreateRemotePD = 2040,
    }

    public enum OnlineErrorCodesCLIQAPISoftwareManager
    {
        KPWDNotFound = 347,
        KPWDNotValid = 348,
    }

    public enum OnlineErrorCodesCLIQAPISystemKeysManager
    {
        KSWIDNotFound = 346,
        CreateSystemKey = 397,
        DeleteAAKey = 464,
        DeleteRKey = 465,
        NotFound = 470,
        CheckExistsSystemKey = 528,
    }

    public enum OnlineErrorCodesCLIQAPISystemsManager
    {
        SystemNotFound = 328,
        CreateSystem = 459,
    }

    public enum OnlineErrorCodesCLIQAPITokenKeys
    {
        TokenKeyGroupNotValid = 329,
        TokenKeyUIDNotValid = 330,
        TokenKeyDisabled = 331,
        NotCanPerformThisOperation = 332,
    }

    public enum OnlineErrorCodesCLIQAPITokenKeysManager
    {
        NotFound = 457,
    }

    public enum OnlineErrorCodesCLIQCylinderMotorType
    {
        NotValid = 565,
    }

    public enum OnlineErrorCodesCLIQPreparationManagerType
    {
        CustomElementTypeNotValid = 405,
        CustomMarkingAlreadyExists = 406,
        CLIQPreparationCannotGetDownloaderFirmwaresToUse = 430,
        CLIQPreparationDownloaderNotDefined = 431,
        CLIQPreparationFirmwareNotDefined = 432,
    }

    public enum OnlineErrorCodesCLIQProgrammingModeFirmwareDownloadedStatus
    {
        NotValid = 273,
    }

    public enum OnlineErrorCodesCLIQProgrammingModeType
    {
        NotValid = 272,
    }

    public enum OnlineErrorCodesCertificateType
    {
        CoreError = 69,
        NoValidDCSCertificates = 67,
        NotFound = 68,
    }

    public enum OnlineErrorCodesClient
    {
        SecuritySignatureWCFFileExportHeaderNotValid = 592,
        ExportFileSystemKeysNotPossibleToRetrieveData = 593,
        ExportFileGroupsNotPossibleToRetrieveData = 594,
        ExportFileLess2MasterCKeys = 595,
        AddExportSIQFile = 599,
        ErrorAddingSystemKeysToExportSIQFile = 600,
        ErrorAddingGroupsToExportSIQFile = 601,
        ErrorAddingSystemInformationToExportSIQFile = 602,
        ErrorAddingFileEncryptionInformationToExportSIQFile = 603,
        ExportFileRemotePDsNotPossibleToRetrieveData = 2047,
    }

    public enum OnlineErrorCodesClientCertificateType
    {
        NotValid = 609,
        IsExpired = 610,
    }

    public enum OnlineErrorCodesCompanyCountersType
    {
        GetNextIDAAKey = 23,
        GetNextIDFirmware = 22,
        GetNextIDDownloader = 20,
        GetNextIDBootloader = 21,
        GetNextIDElectronicProduct = 24,
        GetNextMasterAAKeyHWUID = 18,
        GetNextAAKeyHWUID = 19,
    }

    public enum OnlineErrorCodesConfigurationDataManagerType
    {
        NotFound = 10,
        DCSSettingsNotUpdated = 63,
        SecureServerSettingsNotUpdated = 64,
        EmailServerInformationNotUpdated = 65,
        PreselectedElectronicProductsNotUpdated = 66,
        CLIQPreparationSettingsNotUpdated = 427,
        PreselectedElectronicProductsNotFound = 521,
        DCSNotFound = 548,
        DCSNotValid = 549,
        AutomaticBackupSettingsNotUpdated = 1006,
    }

    public enum OnlineErrorCodesCore
    {
        OK = 0,
        Unknown = 1,
    }

    public enum OnlineErrorCodesCounters
    {
        GetNextIDCustomer = 15,
        GetNextIDInstallation = 16,
        GetNextIDReseller = 17,
    }

    public enum OnlineErrorCodesCustomTask
    {
        CustomTaskTypeNotValid = 1074,
        CustomTaskRebuildBackupListInfoNotFound = 1078,
        CustomTaskRebuildBackupAllValuesNotEmpty = 1079,
        CustomTaskRebuildBackupListStateNotValid = 1075,
        CustomTaskRebuildBackupListAlreadyInProgress = 1076,
        CustomTaskRebuildBackupListCanNotCreateList = 1077,
    }

    public enum OnlineErrorCodesCustomTaskTransceiverReaderType
    {
        AllValuesNotEmpty = 1080,
    }

    public enum OnlineErrorCodesCustomersManagerType
    {
        NotCreated = 26,
        NotFound = 27,
        NotUpdated = 25,
        EmailNotValid = 250,
        SearchFilterLengthNotValid = 2075,
        SearchFilterContainsNotValidCharacters = 2076,
    }

    public enum OnlineErrorCodesCylindersManagerType
    {
        NotFound = 276,
        CreationPlaceNotValid = 281,
        InstalledStatusNotValid = 282,
        SideTypeNotValid = 283,
        AlreadyExported = 433,
        NotDeleted = 434,
        ProgrammingSideNotValid = 562,
        AlreadyProgrammed = 2064,
    }

    public enum OnlineErrorCodesDCS
    {
        GetDeploymentEnvironmentList = 561,
        DCSCertificateNotFoundException = 547,
    }

    public enum OnlineErrorCodesDCSRequestResult
    {
        RR_Forbidden = 550,
        RR_BadRequest = 551,
        RR_UriNotFound = 552,
        RR_MethodNotAllowed = 553,
        RR_InternalServerError = 555,
        RR_UnsupportedMediaType = 554,
    }

    public enum OnlineErrorCodesDatabaseManagerException
    {
        DatabaseError = 43,
    }

    public enum OnlineErrorCodesDefaultSelectionsLoadException
    {
        NotLoaded = 70,
    }

    public enum OnlineErrorCodesDefaultSelectionsSaveException
    {
        NotSaved = 71,
    }

    public enum OnlineErrorCodesDownloadersManagerType
    {
        NotUpdated = 90,
        NotCreated = 91,
        NotFound = 92,
        NotDeleted = 93,
        CountDownloadersByType = 94,
        BinaryDataNotCreated = 95,
        BinaryDataNotDeleted = 96,
        BinaryDataNotFound = 97,
        BinaryDataNotUpdated = 98,
        LastMinorVersionNotFound = 99,
        NotUpdated_IsAssigned = 264,
        NotUpdated_IsAssigned_ForPreselected = 492,
        NotUpdated_IsAssigned_ForCLIQPreparation = 428,
        NotDeleted_IsAssigned = 498,
        NotDeleted_IsAssigned_ForPreselected = 499,
        NotDeleted_IsAssigned_ForCLIQPreparation = 500,
        BinaryCannotBeRestoredIntoTheSecureServer = 501,
    }

    public enum OnlineErrorCodesElectronicKeysManagerType
    {
        TypeNotValid = 271,
        NotFound = 279,
        NotUpdated = 296,
        NotCreated = 358,
        AlreadyExported = 437,
        NotDeleted = 438,
        AlreadyProgrammed = 2065,
    }

    public enum OnlineErrorCodesElectronicProductManagerType
    {
        NotFound = 127,
        CountElectronicProductsByType = 128,
        NotCreated = 129,
        NotDeleted = 131,
        NotUpdated = 130,
        LastVersionNotFound = 132,
        ASICTypeNotValid = 339,
        TypeNotValid = 340,
        CreationModeNotValid = 341,
        RemotePDOptionsTypeNotValid = 342,
        CylinderMotorDriverNotValid = 343,
        CylinderMotorDriverTypeNotValid = 10011, // numbered here
        NotUpdated_IsAssigned = 356,
        NotDeleted_IsAssigned = 509,
        ExportError = 2055,
        ImportError = 2061,
        FirmwareNotAssigned = 381,
        FirmwareTypeAssignedNotValid = 382,
        DownloaderNotAssigned = 383,
        DownloaderTypeNotValid = 384,
    }

    public enum OnlineErrorCodesElectronicProductsWipe
    {
        WipeElementErrorException = 637,
        WipeElementTypeNotValid = 638,
        WipeElementProgrammingModeNotSupportedException = 639,
        WipeElementCYMENEXNotFoundInDatabaseException = 640,
        WipeElementWipingMasterAAKeyNotAllowedException = 641,
    }

    public enum OnlineErrorCodesEntityBackupRequestsStatusType
    {
        NotValid = 1003,
    }

    public enum OnlineErrorCodesEntityBackupRequestsType
    {
        NotValid = 1002,
        SystemNotBackup = 1013,
        SystemRestoreInformationNotFound = 1039,
    }

    public enum OnlineErrorCodesEntityPublishing
    {
        SystemNotPublished = 524,
        PublishingRequestStatusNotValid = 525,
        PublishingRequestThisCYMENEXAlreadyExistsInSecureServer = 526,
        ThereAreNoElementsToPublish = 629,
    }

    public enum OnlineErrorCodesFirmwareDiagnostics
    {
        ReadActiveDownloaderFirmwareInformation = 10015, // numbered here
    }

    public enum OnlineErrorCodesFirmwareManagerType
    {
        NotUpdated = 116,
        NotCreated = 117,
        NotFound = 118,
        NotDeleted = 119,
        FirmwaresByType = 120,
        BinaryDataNotCreated = 121,
        BinaryDataNotDeleted = 122,
        BinaryDataNotFound = 123,
        BinaryDataNotUpdated = 124,
        LastMinorVersionNotFound = 125,
        ASICTypeNotValid = 337,
        TypeNotValid = 338,
        NotUpdated_IsAssigned = 491,
        NotUpdated_IsAssigned_ForPreselected = 336,
        NotUpdated_IsAssigned_ForCLIQPreparation = 429,
        NotDeleted_IsAssigned = 504,
        NotDeleted_IsAssigned_ForPreselected = 505,
        NotDeleted_IsAssigned_ForCLIQPreparation = 506,
        BinaryCannotBeRestoredIntoTheSecureServer = 507,
    }

    public enum OnlineErrorCodesGetFieldValuesType
    {
        IDFieldNotValid = 160,
        Encoding = 161,
        Decoding = 171,
    }

    public enum OnlineErrorCodesInstallationCountersType
    {
        GetNextIDUser = 100,
        GetNextIDSystem = 102,
        SetInitialInstallationCountersByID = 101,
    }

    public enum OnlineErrorCodesInstallationRightsManagerType
    {
        NotFound = 11,
        CustomizationSave = 72,
        CustomizationParse = 212,
        LogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabled = 221,
        LogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabled = 222,
        LogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailable = 223,
        CannotDisableShowSystemListToLocksmithsForFactoryInstallation = 530,
        LogicCannotDisableCreateECLIQCylinders = 224,
        LogicCannotEnableMechanicalCodesCylinders = 225,
    }

    public enum OnlineErrorCodesInstallationsManagerType
    {
        NotFound = 7,
        NotCreatedOrUpdated = 9,
    }

    public enum OnlineErrorCodesKeyAccessesManagerType
    {
        GetAccessRange = 460,
        LockchartAccessSideNotValid = 487,
        LockchartDynamicKeyPaintModeNotValid = 488,
        NotFound = 489,
        NotCreated = 490,
        RangeNotCreated = 493,
        ToggleElectronicKeyLocked = 623,
        ToggleCylinderLocked = 624,
        NotUpdated = 625,
        TogleFullAuthorizationNotAllowed = 2073,
        FullAccessesNotAllowedDynamicKeysInExtension = 2074,
    }

    public enum OnlineErrorCodesKeyGroupsManagerType
    {
        TypeNotValid = 270,
        NotFound = 280,
        NotUpdated = 298,
        NotCreated = 359,
        AlreadyExported = 440,
        ElectronicKeysAlreadyExported = 441,
        ElectronicKeysAlreadyProgrammed = 2066,
        NotDeleted = 442,
    }

    public enum OnlineErrorCodesKeyType
    {
        NotValid = 483,
    }

    public enum OnlineErrorCodesMechanicalPositionsManagerType
    {
        NotFound = 303,
        KeyCreationPlaceNotValid = 304,
        NotCreated = 454,
    }

    public enum OnlineErrorCodesOnlineAccessRights
    {
        Installation_Data = 154,
        User_Data = 155,
        NotAllowed = 168,
        AAKey_Data = 175,
    }

    public enum OnlineErrorCodesOnlineAuthenticationType
    {
        TokenKeyNotValid = 299,
        TokenKeyCannotBeAuthenticated = 416,
        TokenKeyPINNotValid = 417,
        TokenKeyPUKNotValid = 418,
        TokenKeyPINDisabled = 419,
        TokenKeyPUKDisabled = 420,
    }

    public enum OnlineErrorCodesOnlineBackupStorageManager
    {
        BackupFileToBeRestoredCannotBeFound = 1021,
        BaseLocationNotValid = 1022,
        BackupInfodataNotValid = 1023,
        BackupFileAlreadyExists = 1024,
        BackupFileCannotBeCreated = 1025,
        BackupFilenameNotValid = 1029,
        BackupFileExistsButItCannotBeRead = 1031,
        BackupFileExistsButItHashNotValid = 1032,
        BackupFileExistsButItCannotBeRestored = 1033,
        CannotLoadConfigurationFile = 1052,
        CannotCreateAmazonS3Client = 1053,
        BackupCompleteFileListCannotBeRead = 1082,
    }

    public enum OnlineErrorCodesOnlineEdit
    {
        Conflict = 162,
        RecordOutOfDate = 183,
    }

    public enum OnlineErrorCodesOnlineEnrolment
    {
        Adding = 191,
        Removing = 192,
    }

    public enum OnlineErrorCodesOnlineExternalSecurityProviders
    {
        NotApplicable = 0, // numbered here, as no error
        KmsFmkEncrpytionTicketCannotBeObtained = 10001, // numbered here
        KmsFmkDecryptionTicketCannotBeObtained = 10002, // numbered here
        CannotCheckIfPullingIsRequired = 10003, // numbered here
        CannotPingKms = 10004, // numbered here
        UnauthorizedAuthenticationDatForKms = 10005, // numbered here
        KmsFmkEncrpytionTicketForOtherEnvironments = 10006, // numbered here
        KmsFmkDecryptionTicketForOtherEnvironments = 10007, // numbered here
        KmsServiceTimeout = 10008, // numbered here
        KmsFmkDecryptionTicketWithMissingMetadata = 10009, // numbered here
        OnlineExternalSecurityProviders = 587,
    }

    public enum OnlineErrorCodesOnlineGeneral
    {
        SetURLParameterError = 307,
    }

    public enum OnlineErrorCodesOnlineInstallationRights
    {
        NotAllowed = 240,
    }

    public enum OnlineErrorCodesOnlinePINCode
    {
        AuthenticationCannotBeAuthenticated = 607,
    }

    public enum OnlineErrorCodesOnlineProgramming
    {
        Asic2 = 518,
        RMode = 519,
        GeneralNotRetrievePSInforAutomatic = 522,
        ErrorIfidProgramAutomaticAfterProgramIsNot48bits = 531,
        ErrorProgramAutomaticParmalHWUIDValidationErrorIDCodeNextHWUID = 532,
        ErrorParmalHWUIDValidationErrorIDCodeNextHWUID = 533,
        GeneralErrorSaveMarking = 534,
        AsicGeneralErrorSaveIDFieldIDFieldElectronicProductAssigned = 535,
        GeneralErrorSaveProgramming = 536,
        ErrorIfidTraceability = 537,
        GeneralMarkingAlreadyExistsInDatabase = 538,
        ErrorGeneratingRKeyGroupIDFieldRKeyGroupAutomatic = 545,
        ErrorProgrammingIDFieldRKeyGroupAutomatic = 546,
        ErrorGeneratingKeyGroupHwGroupAutomatic = 559,
        GeneralElementNotInR = 560,
        ErrorGeneratingCylinderIDFieldCylinderAutomatic = 564,
        ErrorLOALSet = 597,
        ErrorLOAKLOUKSetProgrammingAutomatic = 598,
        ErrorProgrammingIDFieldDSTAutomatic = 604,
        OnlyDownloaderNoSerialNoCanBeRetrievedInRMode = 644,
        ErrorElementPreparedToBeA_CKey = 645,
        ErrorElementPreparedToBeA_Key = 646,
        ErrorGeneratingRemotePDCLIQIdentityAutomatic = 2034,
        RevivingOnlyDownloaderWillBeFirmwareDowngrade = 2054,
        ErrorProgrammingBLEAutomatic = 2059,
        ErrorProgrammingBLEToNorKey = 2060,
    }

    public enum OnlineErrorCodesOnlineSecureServerBackupRequests
    {
        NotCreated = 1015,
        NotDeleted = 1016,
        NotFound = 1019,
    }

    public enum OnlineErrorCodesOnlineSecureServerBinaries
    {
        BinaryNotSaved = 379,
        BinaryNotValid = 380,
        BinaryNotFound = 494,
        BinaryNotDeleted = 497,
    }

    public enum OnlineErrorCodesOnlineSecureServerCLIQPreparation
    {
        ElementInNotValidProgrammingMode = 408,
        SerialNoAlreadyExistsInDatabase = 409,
        ElementIsNotASIC2 = 410,
        RegisterInDatabase = 412,
        SerialNoDoesNotExistsInDatabase = 618,
        SerialNoCannotBeDeleted = 619,
        ErrorUpdatingFirmware = 636,
        SerialNoMacAddressMarkingCannotBeUpdatedException = 2050,
    }

    public enum OnlineErrorCodesOnlineSecureServerCertificatesType
    {
        ClientCertificateNotFound = 287,
    }

    public enum OnlineErrorCodesOnlineSecureServerEncryptionKeys
    {
        NotFound = 402,
        NotCreated = 403,
    }

    public enum OnlineErrorCodesOnlineSecureServerGeneral
    {
        AACompanyCodeNotMatches = 411,
    }

    public enum OnlineErrorCodesOnlineSecureServerMulticommand
    {
        NotAllCommandsExecutedException = 312,
        NotAllCommandResultsAreOK = 313,
        CommandResponsesDoNotMatchWithCommandSent = 315,
    }

    public enum OnlineErrorCodesOnlineSecureServerOperationContext
    {
        NotFound = 310,
        OperationNotValid = 316,
        OperationContextInvalid = 322,
        ContextStatusNotValid = 323,
    }

    public enum OnlineErrorCodesOnlineSecureServerPublishingRequests
    {
        NotCreated = 589,
        NotDeleted = 590,
        NotFound = 591,
    }

    public enum OnlineErrorCodesOnlineSecureServerSessions
    {
        TokenKeyParse = 414,
        SessionNotFound = 415,
    }

    public enum OnlineErrorCodesOnlineSecureServerSystems
    {
        CYMENEXAlreadyExists = 451,
        IDCardNotExisting = 485,
        IDCardVersionMismatch = 2077,
        CYMENEXDoesNotExist = 511,
        PINCodeNotValid = 608,
        MaxPINCodeTriesReached = 606,
    }

    public enum OnlineErrorCodesOnlineSession
    {
        GenerateSessionInformation = 133,
        GetSessionInformation = 138,
        DeleteUserSessions = 140,
        DeleteSession = 150,
        SessionTypeNotValid = 141,
        LoadConfigurationFile = 139,
        AccessTokenExpired = 147,
        RefreshTokenExpired = 148,
        UpdateSessionInformation = 149,
        AdministratorRightsRequired = 152,
        GetSessionList = 153,
    }

    public enum OnlineErrorCodesOnlineValidationAAKeys
    {
        AAKeysIDFieldNotValid = 193,
        AAKeysAAKeyNotValid = 463,
        AAKeysAAKeyIsNotNormalAAKeyForProgramming = 540,
        TokenInDisasterRecoveryModeReplacementProcessOTPLenghtNotValid = 1043,
        TokenInDisasterRecoveryModeReplacementProcessCurrentMasterNotAssignedToThisUser = 1044,
        TokenInDisasterRecoveryModeReplacementProcessTokenKeyIsNotTheReplacementKey = 1045,
        TokenInDisasterRecoveryModeReplacementProcessSessionContextDataStateNotValid = 1047,
        TokenInDisasterRecoveryModeReplacementProcessOTPDoesNotMatch = 1048,
        TokenInDisasterRecoveryModeReplacementProcessOTPMaxAttempsReached = 1051,
        TokenInDisasterRecoveryModePaperKeysSessionContextDataStateNotValid = 1059,
        TokenInDisasterRecoveryModePaperKeysOTPMaxAttempsReached = 1061,
        TokenInDisasterRecoveryModePaperKeysOTPLenghtNotValid = 1058,
        TokenInDisasterRecoveryModeReplacementProcessOTPTimeExpired = 1050,
        TokenInDisasterRecoveryModePaperKeysOTPTimeExpired = 1055,
    }

    public enum OnlineErrorCodesOnlineValidationAuditEvents
    {
        AuditEventTypeNotValid = 514,
    }

    public enum OnlineErrorCodesOnlineValidationAuthentication
    {
        PINPUKLengthNotValid = 290,
        AssignedToKeyUserNotMatchesKeyType = 306,
    }

    public enum OnlineErrorCodesOnlineValidationAutomaticBackupSettings
    {
        IDFieldNotValid = 1004,
    }

    public enum OnlineErrorCodesOnlineValidationBackups
    {
        UserCannotRequestSystemBackupBecaseWorkingWithASystem = 1009,
        SystemStillOpenedBySomeUsers = 1010,
        SystemBeingBackedUpAtThisMoment = 1011,
        SystemBeingRequestedToBePublished = 1012,
        RequestIDNotValid = 1014,
        SystemBeingRestoredUpAtThisMoment = 1030,
        SystemBeingRestoredToBePublished = 1026,
        SystemBeingRestoredStillOpenedBySomeUsers = 1027,
        SystemBeingRestoredBackedUpAtThisMoment = 1028,
        SystemBeingRestoredSystemRequestExists = 1081,
        UserCannotRequestSystemRestoreBecaseWorkingWithASystem = 1086,
    }

    public enum OnlineErrorCodesOnlineValidationBootloaders
    {
        IDBootloaderNotValid = 2001,
        BootloaderBinaryDataNotValid = 2005,
        BootloaderFilenameNotValid = 2006,
        TypeNotValid = 2007,
        IDFieldNotValid = 2014,
    }

    public enum OnlineErrorCodesOnlineValidationCKeys
    {
        IDCKeyNotValid = 317,
        IDFieldNotValid = 318,
    }

    public enum OnlineErrorCodesOnlineValidationCLIQPreparation
    {
        ElementTypeNotValid = 404,
        MarkingEmptyOrNull = 407,
        MarkingCharactersNotValid = 628,
        SettingsIDFieldNotValid = 426,
        MarkingMaximumLength = 456,
        SettingsBootloaderNotValid = 2019,
        SettingsDownloaderNotValid = 2020,
        SettingsFirmwareNotValid = 2021,
    }

    public enum OnlineErrorCodesOnlineValidationClient
    {
        SerialNoEncryptionKeyNotFound = 605,
        OperationNoSystemGroupInformationWithGrIDSelected = 1034,
        GroupNotFound = 1035,
        ExportFileCreatingAndAddingGroupDataToDatabase = 1036,
        SystemKeyNotFound = 1037,
        ExportFileCreatingAndAddingSystemKeyDataToDatabase = 1038,
        PaperKeysNotValid = 1062,
        SecuritySignatureWCFFileImportHeaderNotValid = 1068,
        SecuritySignatureWCFFileHeaderIndicatesItIsNotBackup = 1069,
        ImportBackupSystemInformationNotUpdated = 1070,
        ImportBackupGroupInformationNotUpdated = 1071,
        ImportBackupSystemKeyInformationNotUpdated = 1072,
        CryptoSecurityKeyNotCreated = 1073,
        ExportFileRemotePDsNotPossibleToRetrieveData = 2048,
        SerialNoMACAddressEncryptionKeyNotFound = 2049,
    }

    public enum OnlineErrorCodesOnlineValidationComputerSetupOptions
    {
        IDFieldNotValid = 205,
    }

    public enum OnlineErrorCodesOnlineValidationCustomers
    {
        IDCustomerNotValid = 260,
        IDFieldNotValid = 265,
        CustomerNotValidOrNotAllowedForThisInstallation = 452,
        ErrorEmail = 517,
        PhonePrefixNotValid = 229,
    }

    public enum OnlineErrorCodesOnlineValidationCylinders
    {
        IDCylinderNotValid = 275,
        IDFieldNotValid = 288,
        MaxNumCylindersExceeded = 361,
        SetTypeError = 368,
        IsProduced = 369,
        CannotBeProgrammedBecauseSideIsAlreadyProgrammed = 563,
    }

    public enum OnlineErrorCodesOnlineValidationDCSSettings
    {
        URLNotFinishWithRightCharacter = 233,
    }

    public enum OnlineErrorCodesOnlineValidationDataTypes
    {
        StringNull = 163,
        StringLengthNotValid = 164,
        ByteArrayLengthNotValid = 172,
        BooleanValue = 204,
        Int32Value = 203,
        ShortValue = 370,
        StringIsEmpty = 217,
        MinValue = 230,
        DateTimeValue = 262,
        TimeValue = 1005,
    }

    public enum OnlineErrorCodesOnlineValidationDownloaders
    {
        IDDownloaderNotValid = 261,
        IDFieldNotValid = 263,
        BinaryDataNotValid = 366,
        FilenameNotValid = 367,
    }

    public enum OnlineErrorCodesOnlineValidationElectronicKeys
    {
        IDElectronicKeyNotValid = 278,
        IDFieldNotValid = 295,
        CannotBeProgrammedBecauseItIsAlreadyProgrammed = 558,
    }

    public enum OnlineErrorCodesOnlineValidationElectronicProducts
    {
        IDElectronicProductNotValid = 234,
        ExportOptionsNotValid = 2056,
    }

    public enum OnlineErrorCodesOnlineValidationEnrolment
    {
        FCodeNotValid = 185,
        KeyGroupNotValid = 186,
        KeyUIDNotValid = 187,
    }

    public enum OnlineErrorCodesOnlineValidationFirmware
    {
        IDFieldNotValid = 355,
        BatteryStatusNotValid = 362,
        ShutdownTimeoutNotValid = 363,
        AuditRepeatTimeNotValid = 364,
        NumberOfTimeWindowsNotValid = 365,
        DelayLockTimeNotValid = 374,
        FeatyreNotAvailableForThisElectronicProductType = 375,
        KeyHardTryNotValid = 376,
        KeyGoodIndidicationDelayNotValid = 377,
        KeyBadIndidicationDelayNotValid = 378,
        MotorDriverIsNotCorrect = 386,
        MotorDirectionNotValid = 387,
        MotorHardTryNotValid = 388,
        NumberOfPulsesNotValid = 389,
        PulseLengthNotValid = 390,
        DelayBetweenPulsesNotValid = 391,
        NumberOfTriesNotValid = 392,
        DelayBetweenTriesNotValid = 393,
        LowForceTailLengthNotValid = 394,
        PulseDelayNotValid = 395,
        MotorDriverNotValid = 396,
        ExternalMemoryNotValid = 627,
    }

    public enum OnlineErrorCodesOnlineValidationFirmwares
    {
        IDFirmwareNotValid = 334,
        IDFieldNotValid = 335,
        BinaryDataNotValid = 371,
        FilenameNotValid = 372,
        TypeNotValid = 373,
    }

    public enum OnlineErrorCodesOnlineValidationGeneral
    {
        NotInRange = 158,
        AACompanyCodeNotMatchWithSecureServerAACompanyCode = 173,
        SecureServerDatabaseVersionError = 182,
        LanguageCodeNotValid = 165,
        AACompanyCodeIsUnknown = 188,
        CLIQCGIQCGKeyGroupNotValid = 189,
        CLIQCGIQGGeneratorIDNotValid = 190,
        NullNotAllowed = 237,
        ValueMustBeNull = 238,
        ProgramTypeNotAllowed = 289,
        UserNotWorkingWithThisSystem = 293,
        FCodeNotAllowed = 305,
        RecordsListBoundariesNotValid = 513,
        ToDateTimeLaterThanFromDateTime = 515,
        CLIQGOElectronicKeyNotValidForThisSystem = 357,
    }

    public enum OnlineErrorCodesOnlineValidationInstallationRights
    {
        IDFieldNotValid = 218,
        InstallationRightsIDFieldNotValid = 220,
    }

    public enum OnlineErrorCodesOnlineValidationInstallations
    {
        IDInstallationNotValid = 157,
        IDFieldNotValid = 216,
        TypeNotValid = 236,
        InstallationNameAlreadyExists = 266,
        FactoryInstallationCannotBeEnabledDisabled = 311,
        InstallationIsNotFactoryInstallation = 1046,
    }

    public enum OnlineErrorCodesOnlineValidationKeyGroups
    {
        IDKeyGroupNotValid = 277,
        IDFieldNotValid = 297,
        KeyGroupTypeAlreadyApplied = 300,
        SomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentity = 301,
    }

    public enum OnlineErrorCodesOnlineValidationMechanicalPositions
    {
        IDMechanicalPositionNotValid = 302,
    }

    public enum OnlineErrorCodesOnlineValidationPreselectedElectronicProducts
    {
        IDFieldNotValid = 231,
        NotValid = 232,
        TypeNotValid = 235,
    }

    public enum OnlineErrorCodesOnlineValidationPublishings
    {
        UserCannotBePublishSystemsOfThisInstallation = 523,
        IDRequestNotValid = 588,
        ThereAreCylindersInLOALDynamicKeyAndNotProgrammed = 635,
    }

    public enum OnlineErrorCodesOnlineValidationRKeys
    {
        RKeyNotValid = 469,
        RKeyIsNotNormalRKeyForProgramming = 541,
        RKeyCannotBeProgrammedBecauseItIsMarkedAsDeleted = 542,
        RKeyCannotBeProgrammedBecauseItIsItIsAlreadyProgrammed = 544,
    }

    public enum OnlineErrorCodesOnlineValidationRemotePDs
    {
        ProgrammedIfidNotValid = 2023,
        IDFieldNotValid = 2029,
        CannotBeProgrammedBecauseAlreadyProgrammed = 2033,
        ProgrammedIfidCanOnlyExistsInCWMSystems = 2035,
        ProgrammedIfidAPITooOld = 2037,
        CannotBeExported_IsNotPrepared = 2052,
    }

    public enum OnlineErrorCodesOnlineValidationResellers
    {
        IDFieldNotValid = 228,
    }

    public enum OnlineErrorCodesOnlineValidationSetupOptions
    {
        IDComputerNotValid = 194,
    }

    public enum OnlineErrorCodesOnlineValidationSystemCYMENEXGenerator
    {
        NumDigitsMustBiggerThanZero = 243,
        CurrentCounterMustBeBiggerOrEqualToStartingCounter = 244,
        PrefixLengthPlusNumDigitsBiggerThan15CharactersLong = 245,
        PrefixCannotBeEmpty = 246,
        PrefixCannotContainWhiteSpaces = 247,
        CurrentValueBiggerThanMaximumPossibleValue = 248,
        StartingValueBiggerThanMaximumPossibleValue = 252,
        PrefixCannotContainNonAlphanumericCharacters = 1008,
    }

    public enum OnlineErrorCodesOnlineValidationSystems
    {
        IDFieldNotValid = 258,
        IDCardNotValid = 484,
        PrefixCannotContainNonAlphanumericCharacters = 1007,
        SystemBeingBackedUpAtThisMoment = 1017,
        SystemBeingRequestedToBePublishedException = 1018,
        SystemSendingUsefulDataIsInUse = 2078,
    }

    public enum OnlineErrorCodesOnlineValidationTokensType
    {
        Tokens = 137,
        TokenInDisasterRecoveryModeMustBeTheMasterAAKey = 462,
        TokenInDisasterRecoveryModeMustBeAAKey = 466,
        AccessTokenForUsingPaperKeysNotValid = 1054,
    }

    public enum OnlineErrorCodesOnlineValidationUserSetupOptions
    {
        IDFieldNotValid = 446,
    }

    public enum OnlineErrorCodesOnlineValidationUsers
    {
        AAKeysIDFieldNotValid = 174,
        AAKeysNotIssuable = 178,
        AAKeysKeyNotIssuedToUser = 179,
        MasterAndReplacementAAKeyCannotBeEnabledDisabled = 314,
        AAKeysCannotBeProgrammedBecauseItIsMarkedAsDeleted = 539,
        AAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammed = 543,
        TokenInDisasterRecoveryModeReplacementProcessOTPEmptyOrNull = 1041,
        TokenInDisasterRecoveryModeReplacementProcessOTPCharactersNotValid = 1042,
        TokenInDisasterRecoveryModePaperKeysOTPDoesNotMatch = 1060,
        TokenInDisasterRecoveryModePaperKeysOTPEmptyOrNull = 1056,
        TokenInDisasterRecoveryModePaperKeysOTPCharactersNotValid = 1057,
        UsernameIDFieldNotValid = 145,
        PasswordIDFieldNotValid = 146,
        UserIDFieldNotValid = 156,
        FieldIDFieldNotValid = 159,
        UserTypeNotAllowed = 169,
        UserCannotReceiveKey = 177,
        UserDoesNotHaveKey = 180,
        UsernameAlreadyExist = 239,
        UserCannotEnableDisableHimself = 294,
        Users_CannotDeleteUserWithKeyAssigned = 510,
        UsernameEmpty = 1063,
        UsernameStartWithWhitespacesNotAllowed = 1064,
        UsernameTooShort = 1065,
        UsernameInvalidCharacter = 1066,
        UserRightsIDNotValid = 170,
        UserContactInfoItemNotValid = 206,
        UserContactInfoItemGuidNotValid = 207,
        UserContactInfoItemTypeNotAllowed = 208,
        UserContactInfoItemNameNotValid = 209,
        UserContactInfoItemValueNotValid = 210,
        UserContactInfoItemPrefixCodeNotValid = 211,
        UserContactInfoErrorEmail = 385,
        SystemIDNotValid = 259,
        CYMENEXNotValid = 447,
        InstallationDoesNotAllowToAutogenerateCYMENEX = 448,
        InstallationDoesNotAllowToUseIDCardsToExtractCYMENEX = 449,
        IDInstallationForNewSystemNotAllowed = 453,
        SecureCardNotDefinedButNeeded = 473,
        UserCannotBeDeletedSystemsOfThisInstallation = 502,
        UserCannotBeDeletedBecauseAlreadyPublished = 503,
        UserCannotBeDeletedUSersWorkingWithIt = 508,
        UserCannotBeDeletedBecauseThereIsAPublishingRequest = 527,
    }

    public enum OnlineErrorCodesOthers
    {
        InvalidCOMPort = 200,
        InvalidCOMPortSpeed = 201,
        TimeZoneError = 202,
        ProgramVersionNotRequiredVersion = 292,
        PreparationAppProgramVersionNotRequiredVersion = 2053,
        CurrentlyOnMaintenanceMode = 614,
        ExportSIQFileError = 2072,
    }

    public enum OnlineErrorCodesPickedFieldsType
    {
        NotFound = 75,
    }

    public enum OnlineErrorCodesRKeysManagerType
    {
        NotCreated = 268,
        NotDeleted = 467,
        NotFound = 468,
        NotPossibleToRegisterInDCS = 557,
    }

    public enum OnlineErrorCodesRemotePDsManagerType
    {
        TypeNotValid = 2022,
        NotFound = 2024,
        NotCreated = 2026,
        AlreadyExported = 2027,
        NotDeleted = 2028,
        NotUpdated = 2030,
        AlreadyProgrammed = 2063,
    }

    public enum OnlineErrorCodesResellersManagerType
    {
        NotCreated = 88,
        NotFound = 89,
        NotUpdated = 87,
        EmailNotValid = 227,
    }

    public enum OnlineErrorCodesSearchMarkingsManagerType
    {
        ElementTypeNotValid = 2068,
        FilterLengthNotValid = 2069,
        FilterContainsNotValidCharacters = 2070,
    }

    public enum OnlineErrorCodesSecureFirmwareHOTPError
    {
        OTPGenerationProblem = 1049,
    }

    public enum OnlineErrorCodesSecureFirmwareKFwInformationType
    {
        NotSet_EncryptionKeys = 52,
        NotLoad_GetGenericInformation_EncryptionKeys = 53,
        NotLoad_GetFunctionality_EncryptionKeys = 55,
        NotLoad_GetLauncherSourceInformation_EncryptionKeys = 56,
        NotLoad_GetSecureFirmwareKFwInformation_EncryptionKeys = 54,
    }

    public enum OnlineErrorCodesSetupOptionsManagerType
    {
        InstallationSetupOptionsNotFound = 12,
        InstallationSetupOptionsSave = 73,
        UserSetupOptionsNotFound = 13,
        UserSetupOptionsSave = 74,
        MagneticCardReaderTypeNotValid = 195,
        ComputerSetupOptionsCodeNotValid = 196,
        ComputerSetupOptionsParse = 197,
        ComputerSetupOptionsEncoder = 198,
        ComputerSetupOptionsSave = 199,
        UserSetupOptionsCodeNotValid = 443,
        UserSetupOptionsParse = 444,
        UserSetupOptionsEncoder = 445,
    }

    public enum OnlineErrorCodesSystemCounters
    {
        NotCreated = 455,
    }

    public enum OnlineErrorCodesSystemIDCardsManagerType
    {
        NotCreated = 108,
        NotDeleted = 110,
        NotFound = 111,
        NotUpdated = 109,
        PINCodeNotIncremented = 113,
        PINCodeNotUpdated = 112,
    }

    public enum OnlineErrorCodesSystemsCYMENEXManagerType
    {
        NotUpdated = 103,
        NotCreated = 104,
        NotFound = 105,
        NotInitialized = 242,
        AlreadyInitialized = 251,
        NotReseted = 256,
        NextSystemToGenerateAlreadyExists = 257,
        ReachedLimit = 450,
    }

    public enum OnlineErrorCodesSystemsManagerType
    {
        SystemCustomerNotAssigned = 42,
        SystemCreatioInformationNotupdated = 35,
        SystemImportingInformationNotupdated = 37,
        SystemInUseInformationNotupdated = 33,
        SystemLockingsNotupdated = 39,
        SystemNotCreated = 40,
        SystemNotDeleted = 41,
        SystemNotFound = 31,
        SystemNotReleased = 34,
        SystemNotUpdated = 32,
        SystemUpdatingInformationNotupdated = 36,
        SystemTypeNotValid = 49,
        SystemCylinderTypeNotValid = 50,
        SystemAllInformationNotupdated = 51,
        SystemNotOpened = 495,
    }

    public enum OnlineErrorCodesTransceiverReaderBootloaderType
    {
        Bootloader = 2000,
    }

    public enum OnlineErrorCodesTransceiverReaderType
    {
        User = 44,
        Customer = 45,
        Installation = 46,
        System = 47,
        ConfigurationData = 48,
        BrandingCode = 60,
        AAKey = 80,
        SystemCYMENEXGenerator = 106,
        Downloader = 114,
        SystemIDCard = 107,
        Firmware = 115,
        ElectronicProduct = 126,
        Versions = 134,
        VersionsList = 135,
        UserRights = 184,
        ElectronicKey = 267,
        KeyGroup = 269,
        Cylinder = 274,
        ConfigurationRequiredClientVersion = 291,
        CKey = 320,
        MechanicalPosition = 321,
        KeyAccesses = 496,
        BackupInformation = 1000,
        BackupRequest = 1001,
        MarkingResults = 2071,
        RemotePD = 2025,
    }

    public enum OnlineErrorCodesUserContactInformationManagerType
    {
        NotAdded = 215,
        NotDeleted = 213,
        NotUpdated = 214,
        ErrorEmail = 308,
        NotHaveMainEmail = 309,
    }

    public enum OnlineErrorCodesUserRightsManagerType
    {
        NotCreated = 241,
        NotUpdated = 8,
        NotFound = 166,
        NotValid = 167,
    }

    public enum OnlineErrorCodesUsersManagerType
    {
        NotFound = 2,
        NotCreatedOrUpdated = 3,
        PasswordNotSet = 5,
        NotDeleted = 6,
        IssueKeyToUser = 176,
        RetrieveKeyFromUser = 181,
        UserIsNotActive = 421,
        UserIsDeleted = 422,
        UserTypeNotValid = 423,
        UserNotAllowedInThisInstallation = 424,
        UserInstallationIsNotActive = 425,
        MainEmailNotFound = 1040,
    }

    public enum OnlineErrorCodesVersionManagerType
    {
        NotFound = 136,
    }
}
