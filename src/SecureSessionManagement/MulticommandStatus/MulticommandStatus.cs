/*
 * Numeric step codes for multi-command operations, one enum per operation kind.
 * SecureOperationContext and the OperationContextData classes store these as a Status that records
 * how far a flow has got between requests. Every value is explicit, so renaming or reordering
 * members keeps their numbers, but changing a number changes what is stored and compared.
 * Declaration order does not always match numeric order, and several enums reuse the same numbers
 * for same-named steps.
 */
namespace SecureSessionManagement.MulticommandStatus
{
    /// <summary>
    /// Sub-flow held in SecureOperationContext.SimpleAuthenticationStatus; its values 100 to 108
    /// overlap no other enum in this file. The constructor picks NotStarted or NotRequired from the
    /// simpleAuthenticationRequired flag, and every value except NotRequired and Done counts as in
    /// progress.
    /// </summary>
    public enum MulticommandStatusShortAuthentication
    {
        NotStarted = 100,
        NotRequired = 101,
        RequestForPresenceAndRandomNumber1Sent = 102,
        AuthenticationDataAndRandomNumber2Sent = 103,
        RequestedPINToUser = 104,
        RequestedPUKToUser = 105,
        AuthPINAndRdKSysSent = 106,
        AuthPUKAndRdKSysSent = 107,
        Done = 108
    }

    /// <summary>
    /// Sub-flow held in SecureOperationContext.PinCodeAuthenticationStatus; as with the short
    /// authentication, only NotRequired and Done count as not in progress, so NotStarted already
    /// reports an authentication in progress.
    /// </summary>
    public enum MulticommandStatusPINCodeAuthentication
    {
        NotStarted = 1,
        NotRequired = 2,
        RequestedPINToUser = 3,
        Done = 4
    }

    /// <summary>
    /// None and Done sit at 0 and 255, and the steps between them are numbered 1 to 16 without
    /// gaps.
    /// </summary>
    public enum MulticommandStatusWipeElement
    {
        None = 0,
        RequestElementDataCommandsSent = 1,
        SoftWipe = 2,

        /// <summary>
        /// These six steps use the numbers 3 to 8, the same as the same-named members of
        /// MulticommandStatusExecuteProtectedCommand.
        /// </summary>
        AuthenticateAsSK_1 = 3,
        AuthenticateAsSK_2 = 4,
        AuthenticateAsSK_3 = 5,
        AuthenticateAsSK_4 = 6,
        AuthenticateAsSK_5 = 7,
        AuthenticateAsSK_6 = 8,
        AuthenticatedCKeyPUK = 9,

        WipeSent = 10,

        DecideAuthenticationType = 11,
        AuthenticateDirectSystemKey_1 = 12,
        AuthenticateDirectSystemKey_2 = 13,
        AuthenticateDirectSystemKey_3 = 14,
        SendInitialDldRqv = 15,
        DownloadFirmware = 16,

        Done = 255
    }

    /// <summary>
    /// Numbered 0 to 4, unlike the short authentication enum whose similarly named states live in
    /// the 100 range.
    /// </summary>
    public enum MulticommandStatusGetAccessToken
    {
        None = 0,
        RequestForPresenceAndRandomNumber1Sent = 1,
        AuthenticationDataAndRandomNumber2Sent = 2,
        PINPUKAuthenticationAndReadKSysSent = 3,
        Done = 4
    }

    /// <summary>
    /// Member names and numbers match MulticommandStatusProgramElectronicKey and
    /// MulticommandStatusProgramCKey one for one.
    /// </summary>
    public enum MulticommandStatusProgramCylinderSide
    {
        None = 0,

        /// <summary>
        /// Declared first but numbered 19, after the RMode steps, so the numbers here do not follow
        /// declaration order.
        /// </summary>
        SendInitialiDldRqv = 19,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,
        AuthenticateIndirect_RMode_1 = 16,
        AuthenticateIndirect_RMode_2 = 17,
        AuthenticateIndirect_RMode_3 = 18,

        Done = 255
    }

    /// <summary>
    /// CreateSecureInformation is 12, above Done at 11, so Done is not the largest value in this
    /// enum.
    /// </summary>
    public enum MulticommandStatusProgramReplacementKeyForPaperKeys
    {
        None = 0,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        Authenticate_1 = 5,
        Authenticate_2 = 6,
        Authenticate_3 = 7,
        Authenticate_4 = 8,
        WriteFirstEncryptedCommands = 9,
        FinalVerifying = 10,
        Done = 11,
        CreateSecureInformation = 12
    }

    public enum MulticommandStatusProgramElectronicKey
    {
        None = 0,

        /// <summary>
        /// Numbered 19 although declared right after None, as in the cylinder side enum.
        /// </summary>
        SendInitialiDldRqv = 19,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,
        AuthenticateIndirect_RMode_1 = 16,
        AuthenticateIndirect_RMode_2 = 17,
        AuthenticateIndirect_RMode_3 = 18,

        Done = 255
    }

    /// <summary>
    /// Same names and numbers as MulticommandStatusProgramAAKey and MulticommandStatusProgramRKey;
    /// none of these three has RMode steps.
    /// </summary>
    public enum MulticommandStatusProgramReplacementKey
    {
        None = 0,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,
        /// <summary>
        /// SendInitialDldRqv is 17 while Done is 16, so Done is not the highest number and the
        /// values do not rank the steps.
        /// </summary>
        SendInitialDldRqv = 17,
        Done = 16
    }

    public enum MulticommandStatusProgramAAKey
    {
        None = 0,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,
        SendInitialDldRqv = 17,
        Done = 16
    }

    public enum MulticommandStatusProgramCKey
    {
        None = 0,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,

        AuthenticateIndirect_RMode_1 = 16,
        AuthenticateIndirect_RMode_2 = 17,
        AuthenticateIndirect_RMode_3 = 18,

        /// <summary>
        /// Numbered 19 like SendInitialiDldRqv in the cylinder side and electronic key enums.
        /// </summary>
        SendInitialiDldRqv =  19,

        Done = 255
    }

    public enum MulticommandStatusProgramRKey
    {
        None = 0,
        SendInitialInformationDataCommands = 1,
        SoftWipe = 2,
        DownloadFirmware = 3,
        WriteFirstPublicCommands = 4,
        AuthenticateIndirect_1 = 5,
        AuthenticateIndirect_2 = 6,
        AuthenticateIndirect_3 = 7,
        AuthenticateIndirect_4 = 8,
        AuthenticateIndirect_5 = 9,
        AuthenticateIndirect_6 = 10,
        AuthenticateIndirect_7 = 11,
        AuthenticateIndirect_8 = 12,
        CreateSecureInformation = 13,
        WriteFirstEncryptedCommands = 14,
        FinalVerifying = 15,
        SendInitialDldRqv = 17,
        Done = 16
    }

    /// <summary>
    /// Steps numbered 1 to 11 with Done at 255.
    /// </summary>
    public enum MulticommandStatusProgramRemotePD
    {
        None = 0,
        SentGetRPDVersion = 1,
        SentGetRPDIdentity = 2,
        SentWipe = 3,
        CheckFirmware = 4,
        CheckIfFirmwareDownloadedOK = 5,
        CheckBootloader = 6,
        DownloadBootloader = 7,
        CheckIfBootloaderDownloadedOK = 8,
        CreateSecurity = 9,
        GenerateRemotePDProgrammingFile = 10,
        CheckProgrammingOK = 11,
        Done = 255
    }

    public enum MulticommandStatusCLIQPreparation
    {
        None = 0,
        DownloadFirmware = 1,
        SentCommands_ReadInformation = 2,
        SentCommands_ProgramFCodeRModeAndWrMarking = 3,
        Done = 255
    }

    public enum MulticommandStatusCLIQPreparationRemotePD
    {
        None = 0,
        CheckFirmware = 1,
        DownloadFirmware = 2,
        DownloadBootloader = 3,
        ReadData = 4,
        ParseDataAndChckForWipe = 5,
        Wipe = 6,
        MapAndPrepare = 7,
        PreparationFileSent = 8,
        Done = 255
    }

    /// <summary>
    /// The first step after None is 3; no member uses 1 or 2.
    /// </summary>
    public enum MulticommandStatusExecuteProtectedCommand
    {
        None = 0,
        AuthenticateAsSK_1 = 3,
        AuthenticateAsSK_2 = 4,
        AuthenticateAsSK_3 = 5,
        AuthenticateAsSK_4 = 6,
        AuthenticateAsSK_5 = 7,
        AuthenticateAsSK_6 = 8,
        CreateCommand = 9,
        DecryptCommand = 10,
        Done = 255
    }

    /// <summary>
    /// Held in OperationContextDataChangePIN.Status; here Done is 5, directly after the last step.
    /// </summary>
    public enum MulticommandStatusChangePIN
    {
        None = 0,
        RequestForPresenceAndRandomNumber1Sent = 1,
        AuthenticationDataAndRandomNumber2Sent = 2,
        PINAuthenticationSent = 3,
        ChangePINSent = 4,
        Done = 5
    }
}
