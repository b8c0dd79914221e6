/*
 * Encodes one installation right value for the client, chosen by right ID. Most rights are flags
 * sent as "T" or "F" through the shared boolean encoder. The branding code is parsed and mapped
 * through a conversion before being sent as text, and the beep setting passes through as a string.
 * Any exception inside, an unknown right included, is rethrown as an encoding exception with the
 * right ID as an int.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;
    using OnlineSOUtils.Conversions;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientInstallationRightsGetSetValueFieldEncoderDecoder
    {
        #region installation rights field

    /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="value">Original value</param>
        /// <param name="rightId">ID value field</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueField(object value, Types.InstallationRightId rightId)
        {
            try
            {
                // Unlike the other encoders, this method takes the value first and the ID as an
                // enum rather than an int, so callers must pass the arguments in that order.
                switch (rightId)
                {
                    case Types.InstallationRightId.Preparation:
                    case Types.InstallationRightId.Alarms:
                    case Types.InstallationRightId.ChangeOperationMode:
                    case Types.InstallationRightId.ChangeSerialNumber:
                    case Types.InstallationRightId.ConfigureFirmware:
                    case Types.InstallationRightId.CopyData:
                    case Types.InstallationRightId.CreateData:
                    case Types.InstallationRightId.DataTransfer:
                    case Types.InstallationRightId.DecreaseDays:
                    case Types.InstallationRightId.DocumentSystem:
                    case Types.InstallationRightId.InstallationSupervisor:
                    case Types.InstallationRightId.ProgrammingSupervisor:
                    case Types.InstallationRightId.PurgeData:
                    case Types.InstallationRightId.CloseLocks:
                    case Types.InstallationRightId.OpenLocks:
                    case Types.InstallationRightId.ReportLockStatus:
                    case Types.InstallationRightId.DeleteLockData:
                    case Types.InstallationRightId.RestoreLockFirmware:
                    case Types.InstallationRightId.TransmissionOfTheWhitelist:
                    case Types.InstallationRightId.ManageRFCodesCylinders:
                    case Types.InstallationRightId.ManageRFCodesMotors:
                    case Types.InstallationRightId.ManageRFCodesFailSafeCylinders:
                    case Types.InstallationRightId.ManageRFCodesFailSafeMotors:
                    case Types.InstallationRightId.ManageRFCodesRemovalDetectionCylinders:
                    case Types.InstallationRightId.ManageRFCodesRemovalDetectionMotors:
                    case Types.InstallationRightId.DynamicCipherOperatingMode:
                        // Every right listed above needs a boxed bool. Null or another type throws
                        // in the shared encoder and is rewrapped below.
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.InstallationRightId.BrandingCode:
                        // The value must be a string holding a decimal integer. It is parsed,
                        // passed to the branding code conversion, and the ToString of the result
                        // is sent. Example: "12" parses to 12 before conversion, while "abc" or
                        // null makes int.Parse throw and ends as an encoding exception.
                        return BrandingCodesSOConversions.Convert(int.Parse((string)value)).ToString();
                    case Types.InstallationRightId.PlayBeepSuccessfulReadCredential:
                        // The beep setting is returned as stored, and a null value stays null.
                        return (string)value;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(
                            (int)rightId);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException((int)rightId, value);
            }
        }
        #endregion
    }
}
