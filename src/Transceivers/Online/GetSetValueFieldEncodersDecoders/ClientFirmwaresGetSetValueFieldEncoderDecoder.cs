/*
 * Encodes firmware field values for the client and for GUI display, both switching on the field ID
 * cast to the firmware enum. Name and adapter are strings, version, position, length and battery
 * measurement go through ToString, and the verification and preparation options become "T" or "F"
 * through the shared boolean encoder. The display method differs from the send method only in
 * turning RTF name and adapter text into plain text. Any failure, an unknown ID included, is
 * rethrown as an encoding exception with the ID and value.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;
    using System.Windows.Forms;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    /// <remarks>
    /// Use this because Entities, is there a client that can use 
    /// the Entity to decode the value or is only a transceiver issue
    /// </remarks>
    public static class ClientFirmwaresGetSetValueFieldEncoderDecoder
    {
        #region Firmware

        #region value field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueField(int idField, object value)
        {
            try
            {
                // The cast does not validate the int, so IDs outside the enum reach default.
                switch ((Types.FirmwareField)idField)
                {
                    case Types.FirmwareField.InternalName:
                        // A null name is returned as null, while a non-string value throws and
                        // becomes an encoding exception.
                        return (string)value;
                    case Types.FirmwareField.Version:
                        // Version, StartPosition and Length are converted with ToString whatever
                        // their numeric type, so a boxed 4096 for Length is sent as "4096". A null
                        // value throws.
                        return value.ToString() ;
                    case Types.FirmwareField.StartPosition:
                        return value.ToString();
                    case Types.FirmwareField.Length:
                        return value.ToString();
                    case Types.FirmwareField.ApplicabilityAdapter:
                        // The adapter is sent with any RTF markup it holds; only the display
                        // method strips it.
                        return (string)value;
                    case Types.FirmwareField.CleanApplications:
                        // Each of these option flags needs a boxed bool: true gives "T" and false
                        // gives "F".
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.VerifyFinalFirmwareConfiguration:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.VerifyCompleteFirmware:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.TransmitMemoryOfApplicationFlags:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.BatteryVoltageMeasurement:
                        // The battery voltage measurement is sent as text with no range check.
                        return value.ToString();
                    case Types.FirmwareField.PrepareToRestoreLocksFirmware:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // Errors from the shared boolean encoder, failed casts and unknown IDs all become
                // this one exception type.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        /// <summary>
        /// Encode the value field to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueFieldToVisualize(int idField, object value)
        {
            try
            {
                switch ((Types.FirmwareField)idField)
                {
                    case Types.FirmwareField.InternalName:
                    case Types.FirmwareField.ApplicabilityAdapter:
                        // For display, a plain-text name or adapter that is not RTF is shown as it
                        // is, as the send path returns it.
                        string encodedValue = (string)value ?? "";
                        // Trim lets a value with leading whitespace before the "{\rtf" header
                        // still be parsed. Malformed RTF makes the Rtf setter throw.
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                // Text holds the plain text of the parsed document, and the using
                                // disposes the control after it is read.
                                encodedValue = rtb.Text;
                            }
                        }
                        // A null name or adapter reaches here as an empty string, whereas the send
                        // method returns null.
                        return encodedValue;
                    case Types.FirmwareField.Version:
                        return value.ToString();
                    case Types.FirmwareField.StartPosition:
                        return value.ToString();
                    case Types.FirmwareField.Length:
                        return value.ToString();
                    case Types.FirmwareField.CleanApplications:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.VerifyFinalFirmwareConfiguration:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.VerifyCompleteFirmware:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.TransmitMemoryOfApplicationFlags:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.FirmwareField.BatteryVoltageMeasurement:
                        return value.ToString();
                    case Types.FirmwareField.PrepareToRestoreLocksFirmware:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #endregion
    }
}
