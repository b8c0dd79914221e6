/*
 * Steps an element's programming run can report, numbered 0–48 without repeats: the implicit run
 * ends with ProgLOAL at 42 and the explicit names fill 43–48.
 */
namespace Types.Programming
{
    public enum CurrentElementProgrammingStatus
    { 
        Unknown,
        None,
        CheckingKeyInserted,
        DownloadingFirmware,
        Programmed,
        Wipe,
        Skiped,
        Aborted,
        ChangeElement,
        WriteFCode,
        ProgAAMode,
        GenerateSecureInformation,
        CheckingIsertedElement,
        AuthenticateIndirect,
        HandleSerialNumber,
        ProgramAAOptions,
        ProgramCOptions,
        WriteListSizes,
        ProgSK,
        SetPIN,
        ProgKAES,
        ProgID,
        ProgKFw,
        ProgDCMode,
        SetTime,
        SetExpirationTime,
        Delay,
        VerifyIdentity,
        ShowPINPUK,
        ReadHwData,
        SaveChangesToDatabase,
        WriteFwData,
        SetDaylightSavingTimeSettings,
        ProgKrm,
        SetMultiWindowSchedule,
        CheckingConnectedCylinder,
        BuildLOAKAndLOUK,
        ProgLOAK,
        ProgLOUK,
        DefineMarking,
        SetNormalSchedule,
        BuildLOAL,
        ProgLOAL,
        // Other names the callers use.
        CheckingInsertedElement = 43,
        /// <summary>
        /// These later names hold their own values: DownloadFirmware (44) differs from
        /// DownloadingFirmware (3), and CheckingInsertedElement (43) from CheckingIsertedElement
        /// (12), so neither pair compares equal.
        /// </summary>
        DownloadFirmware = 44,
        ProgramAAMode = 45,
        ProgramNormalSchedule = 46,
        ShowPINAndPUK = 47,
        WriteExpirationTime = 48,
    }
}
