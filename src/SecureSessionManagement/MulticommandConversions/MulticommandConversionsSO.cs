/*
 * Translates multicommand status enumerations to and from single bytes so that a status can travel
 * as one byte. Each ...ToByte method is a plain narrowing cast of the enum's underlying number.
 * Each ByteTo... method maps listed byte values back through a switch and throws
 * OnlineSecureServerOperationContextStatusNotValidException for any byte it does not list. A
 * status survives an encode and decode round trip only when the enum's underlying numbers equal
 * the case labels of the matching switch. Six of the sixteen status types have a decoding switch
 * here; the other ten are only encoded.
 */
using CustomExceptions.Online.SecureServer.OperationContext;
using SecureSessionManagement.MulticommandStatus;
using System.Linq;

namespace SecureSessionManagement.MulticommandConversions
{
    /// <summary>
    /// This class contains conversions methods from enumerations to byte and viceversa
    /// </summary>
    public static class MulticommandConversionsSO
    {
        #region Shortauth
        /// <summary>
        /// Converts MulticommandStatusSA to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ShortAuthenticationStatusToByte(MulticommandStatusShortAuthentication status)
        {
            // The cast writes the enum's underlying number unchanged. For it to decode again
            // through ByteToShortAuthenticationStatus, that number must lie in 100 to 108; for
            // example, a status stored as 104 reads back as RequestedPINToUser.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusShortAuthentication.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusShortAuthentication ByteToShortAuthenticationStatus(byte status)
        {
            // This table accepts only 100 through 108, so any other byte throws instead of
            // yielding a status, including 0, which is what an unset byte field holds.
            switch (status)
            {
                case 100:
                    return MulticommandStatusShortAuthentication.NotStarted;
                case 101:
                    return MulticommandStatusShortAuthentication.NotRequired;
                case 102:
                    return MulticommandStatusShortAuthentication.RequestForPresenceAndRandomNumber1Sent;
                case 103:
                    return MulticommandStatusShortAuthentication.AuthenticationDataAndRandomNumber2Sent;
                case 104:
                    return MulticommandStatusShortAuthentication.RequestedPINToUser;
                case 105:
                    return MulticommandStatusShortAuthentication.RequestedPUKToUser;
                case 106:
                    return MulticommandStatusShortAuthentication.AuthPINAndRdKSysSent;
                case 107:
                    return MulticommandStatusShortAuthentication.AuthPUKAndRdKSysSent;
                case 108:
                    return MulticommandStatusShortAuthentication.Done;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        #endregion

        #region PINCodeAuthentication
        /// <summary>
        /// Converts MulticommandStatusPIN to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte PINCodeAuthenticationStatusToByte(MulticommandStatusPINCodeAuthentication status)
        {
            // The result decodes again through ByteToPINCodeAuthenticationStatus only when the
            // underlying number is 1 to 4.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusPINCodeAuthentication.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusPINCodeAuthentication ByteToPINCodeAuthenticationStatus(byte status)
        {
            // This table starts at 1, so a zero byte is rejected here. The GetAccessToken,
            // CLIQPreparation and ChangePIN tables below accept 0 as None.
            switch (status)
            {
                case 1:
                    return MulticommandStatusPINCodeAuthentication.NotStarted;
                case 2:
                    return MulticommandStatusPINCodeAuthentication.NotRequired;
                case 3:
                    return MulticommandStatusPINCodeAuthentication.RequestedPINToUser;
                case 4:
                    return MulticommandStatusPINCodeAuthentication.Done;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        #endregion

        #region GetAccessToken
        /// <summary>
        /// Converts MulticommandStatusLogin to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte LoginStatusToByte(MulticommandStatusGetAccessToken status)
        {
            // In the default unchecked context, a narrowing cast keeps only the low 8 bits of the
            // underlying number. For example, 260 would become 4, which ByteToLoginStatus would
            // read as Done.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusGetAccessToken.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusGetAccessToken ByteToLoginStatus(byte status)
        {
            // Bytes 0 to 4 map in order from None to Done. For example, 3 yields
            // PINPUKAuthenticationAndReadKSysSent, while 5 or any higher byte throws.
            switch (status)
            {
                case 0:
                    return MulticommandStatusGetAccessToken.None;
                case 1:
                    return MulticommandStatusGetAccessToken.RequestForPresenceAndRandomNumber1Sent;
                case 2:
                    return MulticommandStatusGetAccessToken.AuthenticationDataAndRandomNumber2Sent;
                case 3:
                    return MulticommandStatusGetAccessToken.PINPUKAuthenticationAndReadKSysSent;
                case 4:
                    return MulticommandStatusGetAccessToken.Done;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        #endregion

        #region CLIQPreparation
        /// <summary>
        /// Converts MulticommandStatusCLIQPreparation to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte CLIQPreparationStatusToByte(MulticommandStatusCLIQPreparation status)
        {
            // This value round-trips through ByteToCLIQPreparationStatus only for underlying
            // numbers 0 to 3.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusCLIQPreparation.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusCLIQPreparation ByteToCLIQPreparationStatus(byte status)
        {
            // The highest accepted byte is 3, SentCommands_ProgramFCodeRModeAndWrMarking, so a
            // byte of 4 or above throws.
            switch (status)
            {
                case 0:
                    return MulticommandStatusCLIQPreparation.None;
                case 1:
                    return MulticommandStatusCLIQPreparation.DownloadFirmware;
                case 2:
                    return MulticommandStatusCLIQPreparation.SentCommands_ReadInformation;
                case 3:
                    return MulticommandStatusCLIQPreparation.SentCommands_ProgramFCodeRModeAndWrMarking;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        /// <summary>
        /// Converts MulticommandStatusCLIQPreparationRemotePD to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte CLIQPreparationRemotePDStatusToByte(MulticommandStatusCLIQPreparationRemotePD status)
        {
            // The remote-PD variant has its own decoding range of 0 to 8, which is wider than the
            // 0 to 3 range of the plain CLIQPreparation status.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusCLIQPreparationRemotePD.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusCLIQPreparationRemotePD ByteToCLIQPreparationRemotePDStatus(byte status)
        {
            // Nine bytes, 0 to 8, are accepted. For example, 5 gives ParseDataAndChckForWipe and 8
            // gives PreparationFileSent; 9 throws.
            switch (status)
            {
                case 0:
                    return MulticommandStatusCLIQPreparationRemotePD.None;
                case 1:
                    return MulticommandStatusCLIQPreparationRemotePD.CheckFirmware;
                case 2:
                    return MulticommandStatusCLIQPreparationRemotePD.DownloadFirmware;
                case 3:
                    return MulticommandStatusCLIQPreparationRemotePD.DownloadBootloader;
                case 4:
                    return MulticommandStatusCLIQPreparationRemotePD.ReadData;
                case 5:
                    return MulticommandStatusCLIQPreparationRemotePD.ParseDataAndChckForWipe;
                case 6:
                    return MulticommandStatusCLIQPreparationRemotePD.Wipe;
                case 7:
                    return MulticommandStatusCLIQPreparationRemotePD.MapAndPrepare;
                case 8:
                    return MulticommandStatusCLIQPreparationRemotePD.PreparationFileSent;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        #endregion

        #region WipeElement
        /// <summary>
        /// Converts MulticommandStatusWipeElement to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte WipeElementStatusToByte(MulticommandStatusWipeElement status)
        {
            // This status is encoding only: no method in this class turns the byte back into
            // MulticommandStatusWipeElement.
            return (byte)status;
        }
        #endregion

        #region ExecuteProtectedCommand
        /// <summary>
        /// Converts MulticommandStatusExecuteProtectedCommand to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ExecuteProtectedCommandStatusToByte(MulticommandStatusExecuteProtectedCommand status)
        {
            // As with WipeElement, the byte is simply the enum's underlying number, and this class
            // has no matching decoder for it.
            return (byte)status;
        }
        #endregion

        #region ProgramAAKey
        /// <summary>
        /// Converts MulticommandStatusProgramAAKey to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramAAKeyStatusToByte(MulticommandStatusProgramAAKey status)
        {
            // The ProgramAAKey status is only encoded here, so any reader of this byte has to
            // interpret the raw underlying number.
            return (byte)status;
        }
        #endregion

        #region ProgramRKey
        /// <summary>
        /// Converts MulticommandStatusProgramRKey to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramRKeyStatusToByte(MulticommandStatusProgramRKey status)
        {
            // This is a one-way conversion to byte for the ProgramRKey status; there is no switch
            // here that validates the value.
            return (byte)status;
        }
        #endregion

        #region ChangePIN
        /// <summary>
        /// Converts MulticommandStatusChangePIN to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ChangePINStatusToByte(MulticommandStatusChangePIN status)
        {
            // The result decodes through ByteToChangePINStatus only when the underlying number is
            // 0 to 5.
            return (byte)status;
        }
        /// <summary>
        /// Converts byte to MulticommandStatusChangePIN.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MulticommandStatusChangePIN ByteToChangePINStatus(byte status)
        {
            // There are six states, 0 to 5. ChangePINSent is 4 and Done is 5, so a byte of 6 or
            // above throws OnlineSecureServerOperationContextStatusNotValidException.
            switch (status)
            {
                case 0:
                    return MulticommandStatusChangePIN.None;
                case 1:
                    return MulticommandStatusChangePIN.RequestForPresenceAndRandomNumber1Sent;
                case 2:
                    return MulticommandStatusChangePIN.AuthenticationDataAndRandomNumber2Sent;
                case 3:
                    return MulticommandStatusChangePIN.PINAuthenticationSent;
                case 4:
                    return MulticommandStatusChangePIN.ChangePINSent;
                case 5:
                    return MulticommandStatusChangePIN.Done;
                default:
                    throw new OnlineSecureServerOperationContextStatusNotValidException();
            }
        }
        #endregion

        #region ProgramElectronicKey
        /// <summary>
        /// Converts MulticommandStatusProgramElectronicKey to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramElectronicKeyStatusToByte(MulticommandStatusProgramElectronicKey status)
        {
            // The electronic-key status is only encoded, with no range check, because the cast
            // never fails.
            return (byte)status;
        }
        #endregion

        #region ProgramCylinderSide
        /// <summary>
        /// Converts MulticommandStatusProgramCylinderSide to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramCylinderSideStatusToByte(MulticommandStatusProgramCylinderSide status)
        {
            // The cylinder-side status is encoded as its raw underlying number and has no decoding
            // counterpart in this class.
            return (byte)status;
        }
        #endregion

        #region ProgramCKey
        /// <summary>
        /// Converts MulticommandStatusProgramCKey to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramCKeyStatusToByte(MulticommandStatusProgramCKey status)
        {
            // The CKey status is only encoded here; values outside 0 to 255 lose their high bits
            // in the cast.
            return (byte)status;
        }
        #endregion

        #region ProgramReplacementKeyPaperKeys
        /// <summary>
        /// Converts MulticommandStatusProgramReplacementKeyForPaperKeys to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramReplacementKeyForPaperKeysStatusToByte(MulticommandStatusProgramReplacementKeyForPaperKeys status)
        {
            // The paper-keys replacement status is encoded the same way, and it is distinct from
            // the ProgramReplacementKey status below.
            return (byte)status;
        }
        #endregion

        #region ProgramReplacementKey
        /// <summary>
        /// Converts MulticommandStatusProgramReplacementKey to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramReplacementKeyStatusToByte(MulticommandStatusProgramReplacementKey status)
        {
            // The ProgramReplacementKey status is only encoded, as a cast of its underlying
            // number.
            return (byte)status;
        }
        #endregion

        #region ProgramRemotePD
        /// <summary>
        /// Converts MulticommandStatusProgramRemotePD to byte.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static byte ProgramRemotePDStatusToByte(MulticommandStatusProgramRemotePD status)
        {
            // The remote-PD programming status has no decoder here, unlike
            // MulticommandStatusCLIQPreparationRemotePD, which is decoded above.
            return (byte)status;
        }
        #endregion
    }
}
