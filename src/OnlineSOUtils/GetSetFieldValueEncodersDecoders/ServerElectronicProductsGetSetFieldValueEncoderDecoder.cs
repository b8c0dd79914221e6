/*
 * Converts electronic-product field values to text and back. The field is chosen by a group
 * (general, option, list size, key firmware data settings and three motor drivers) and a numeric
 * id. In each group, Encode turns a stored value into a string, mostly with Convert.ToString or
 * the shared boolean helper. The matching Decode parses that string into the type the group
 * expects for that id: Byte, Int16, Int32, UInt16, a boolean or an enum. The methods share no
 * state and can be called in any order, but a value only round-trips when Decode for the same
 * group and id reads what Encode wrote. Encode lets an unknown-id exception out unchanged, while
 * Decode wraps every failure, unknown ids included, in a decoding exception.
 */
using System;

using OnlineSOs.Enumerations.ElectronicProducts;

using CustomExceptions.Online.Validation.GetFieldValues;

using Types;

using OnlineSOUtils.Conversions;

namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    /// <summary>
    /// Converts electronic-product field values between stored objects and text, for each field
    /// group. Each Decode method must accept what its Encode method writes.
    /// </summary>
    public static class ServerElectronicProductsGetSetFieldValueEncoderDecoder
    {
        #region Encode

        #region GeneralFields

        /// <summary>
        /// General fields: ids 1 and 8 are strings, ids 2 to 6 are integers, and id 7 is a boolean.
        /// </summary>
        public static string EncodeValueGeneralField(int idField, object value)
        {
            // Only the unknown-id exception thrown by the default branch passes through as it is.
            // An invalid cast or conversion in any case is wrapped in
            // OnlineValidationGetFieldValueEncodingException, with the original exception as the
            // cause.
            try
            {
                switch (idField)
                {
                    // This is a direct cast, not a conversion. A null value returns null, and any
                    // non-string value, such as an int, throws InvalidCastException, which leaves
                    // as an encoding exception.
                    case 1:
                        return (string)value;

                    // Convert.ToString formats with the current culture and turns null into an
                    // empty string. Decode reads ids 2 to 6 with Convert.ToInt32, so a long of
                    // 3000000000 encodes without error but fails on decode.
                    case 2:
                        return Convert.ToString(value);

                    case 3:
                        return Convert.ToString(value);

                    case 4:
                        return Convert.ToString(value);

                    case 5:
                        return Convert.ToString(value);

                    case 6:
                        return Convert.ToString(value);

                    // Id 7 is written by the shared boolean helper, and DecodeValueGeneralField
                    // reads it with the matching DecodeBooleanValue, so both sides must use the
                    // same helper pair.
                    case 7:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    // This is the same cast as id 1, so id 8 also accepts only strings or null.
                    case 8:
                        return (string)value;

                    // Ids below 1 or above 8 land here. The error is thrown inside the try, and
                    // the first catch lets it out unchanged.
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                // Rethrown unwrapped so callers can tell an unknown id apart from a value that
                // failed to convert, which the next catch wraps.
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Ids 2 to 6 decode to Int32, whatever numeric type was encoded.
        /// </summary>
        public static object DecodeValueGeneralField(int idField, string value)
        {
            // A single catch covers everything here, so an unknown id also leaves as a decoding
            // exception, with the id error as its cause.
            try
            {
                switch (idField)
                {
                    // Text fields come back exactly as stored, including null or empty strings.
                    case 1:
                        return value;

                    case 2:
                        // Convert.ToInt32 gives 0 for a null string, but throws FormatException
                        // for empty or non-numeric text and OverflowException outside the Int32
                        // range. For example, "12" gives 12 and "12.5" fails.
                        return Convert.ToInt32(value);

                    case 3:
                        return Convert.ToInt32(value);

                    case 4:
                        return Convert.ToInt32(value);

                    case 5:
                        return Convert.ToInt32(value);

                    case 6:
                        return Convert.ToInt32(value);

                    case 7:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 8:
                        return value;

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                // The id and the raw text are passed to the exception along with the cause, so a
                // failure can be tied to the field and the input.
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region OptionFields

        /// <summary>
        /// idField is cast to the enum without a range check, so an undefined number falls to the
        /// default branch.
        /// </summary>
        public static string EncodeValueOptionField(int idField, object value)
        {
            // As in the general group, only the unknown-id error escapes unwrapped; every other
            // failure becomes an encoding exception.
            try
            {
                ElectronicProductOptionField electronicProductOptionField = (ElectronicProductOptionField)idField;

                switch (electronicProductOptionField)
                {
                    case ElectronicProductOptionField.IdDevice:
                        // IdDevice and 0310 are written with Convert.ToString but read back as
                        // Int16, so only values from -32768 to 32767 survive the round trip.
                        return Convert.ToString(value);

                    case ElectronicProductOptionField.DeviceFunctionby030F0310:
                        return Convert.ToString(value);

                    // Integer division truncates toward zero, so 10 encodes as "3" and decodes as
                    // 9, and -4 encodes as "-1". The value is turned into text and parsed with
                    // Int32.Parse first, so a number outside the Int32 range throws here.
                    case ElectronicProductOptionField.DeviceFunctionby030F0311:
                        // The value is divided by 3 when encoded, and Decode multiplies it back.
                        // For example, 9 encodes as "3" and decodes as 9. Values must render as
                        // plain integers.
                        return Convert.ToString((Int32.Parse(Convert.ToString(value)) / 0x3));

                    // Written as plain text, and decoded as Int32 rather than Int16.
                    case ElectronicProductOptionField.DeviceFunctionby030F0312:
                        return Convert.ToString(value);

                    // These twelve ids share the boolean helper. The decoder lists the same
                    // twelve, so an id added here also needs a line there.
                    case ElectronicProductOptionField.DeviceFunctionby030F0313:
                    case ElectronicProductOptionField.DeviceFunctionby030F0314:
                    case ElectronicProductOptionField.DeviceFunctionby030F0315:
                    case ElectronicProductOptionField.DeviceFunctionby030F0316:
                    case ElectronicProductOptionField.DeviceFunctionby030F0317:
                    case ElectronicProductOptionField.DeviceFunctionby030F0318:
                    case ElectronicProductOptionField.DeviceFunctionby030F0319:
                    case ElectronicProductOptionField.DeviceFunctionby030F031A:
                    case ElectronicProductOptionField.DeviceFunctionby030F031B:
                    case ElectronicProductOptionField.DeviceFunctionby030F031C:
                    case ElectronicProductOptionField.DeviceFunctionby030F031D:
                    case ElectronicProductOptionField.DeviceFunctionby030F031E:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    // IdPCBA is read back as Int32.
                    case ElectronicProductOptionField.IdPCBA:
                        return Convert.ToString(value);

                    // These five flag fields use the boolean helper, and DecodeValueOptionField
                    // groups the same five.
                    case ElectronicProductOptionField.IdBox:
                    case ElectronicProductOptionField.IdRoyaltyDeviceDongle:
                    case ElectronicProductOptionField.IdRoyaltyCPUModule:
                    case ElectronicProductOptionField.IdRoyaltyMemoryModuleOrCPUCarrier:
                    case ElectronicProductOptionField.IdRoyaltyExtender:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    // Firmware decodes as Byte, so only 0 to 255 round-trips. For example, 256
                    // encodes as "256" but fails on decode with OverflowException.
                    case ElectronicProductOptionField.Firmware:
                        return Convert.ToString(value);

                    case ElectronicProductOptionField.Bootloader:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    // IdMasterMemory is also read back as a Byte, with the same 0 to 255 limit as
                    // Firmware.
                    case ElectronicProductOptionField.IdMasterMemory:
                        return Convert.ToString(value);

                    // These five flags in the 0D range are listed out of numeric order, and the
                    // decoder lists the same five.
                    case ElectronicProductOptionField.DeviceFunctionby030F0D0E:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D0F:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D13:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D12:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D10:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    // When value is a PairingMode, ToString gives its member name, or its number
                    // when no member matches. The generic Enum.TryParse in the decoder accepts
                    // both, matching names case-sensitively.
                    case ElectronicProductOptionField.PairingMode:
                        // Null stays null and is not turned into an empty string, so Decode can
                        // return null for it.
                        return value != null ? value.ToString() : null;

                    // An undefined enum number from the cast above reaches this branch and is
                    // reported with the raw idField.
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Widths differ per field: Int16, Int32 or Byte. Values outside a type's range throw and
        /// are reported as decoding errors.
        /// </summary>
        public static object DecodeValueOptionField(int idField, string value)
        {
            // Every failure in this method is wrapped in a decoding exception. That includes an
            // unknown id and the ArgumentException for an unrecognised pairing mode.
            try
            {
                ElectronicProductOptionField electronicProductOptionField = (ElectronicProductOptionField)idField;

                switch (electronicProductOptionField)
                {
                    // Convert.ToInt16 rejects text outside -32768 to 32767 with OverflowException.
                    case ElectronicProductOptionField.IdDevice:
                    case ElectronicProductOptionField.DeviceFunctionby030F0310:
                        return Convert.ToInt16(value);

                    // Reverses the encoder's division by 3: the text is read as Int32, multiplied,
                    // and then narrowed. So "10000" gives 30000, but "11000" gives 33000, which is
                    // beyond Int16 and throws.
                    case ElectronicProductOptionField.DeviceFunctionby030F0311:
                        return Convert.ToInt16(Convert.ToInt32(value) * 0x3);

                    // 0312 is the only DeviceFunction field read as Int32.
                    case ElectronicProductOptionField.DeviceFunctionby030F0312:
                        return Convert.ToInt32(value);

                    case ElectronicProductOptionField.DeviceFunctionby030F0313:
                    case ElectronicProductOptionField.DeviceFunctionby030F0314:
                    case ElectronicProductOptionField.DeviceFunctionby030F0315:
                    case ElectronicProductOptionField.DeviceFunctionby030F0316:
                    case ElectronicProductOptionField.DeviceFunctionby030F0317:
                    case ElectronicProductOptionField.DeviceFunctionby030F0318:
                    case ElectronicProductOptionField.DeviceFunctionby030F0319:
                    case ElectronicProductOptionField.DeviceFunctionby030F031A:
                    case ElectronicProductOptionField.DeviceFunctionby030F031B:
                    case ElectronicProductOptionField.DeviceFunctionby030F031C:
                    case ElectronicProductOptionField.DeviceFunctionby030F031D:
                    case ElectronicProductOptionField.DeviceFunctionby030F031E:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    // Read back as Int32, matching the plain text the encoder writes for IdPCBA.
                    case ElectronicProductOptionField.IdPCBA:
                        return Convert.ToInt32(value);

                    case ElectronicProductOptionField.IdBox:
                    case ElectronicProductOptionField.IdRoyaltyDeviceDongle:
                    case ElectronicProductOptionField.IdRoyaltyCPUModule:
                    case ElectronicProductOptionField.IdRoyaltyMemoryModuleOrCPUCarrier:
                    case ElectronicProductOptionField.IdRoyaltyExtender:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    // Firmware text must be a whole number from 0 to 255. Negative or larger
                    // values throw OverflowException, and non-numeric text throws FormatException.
                    case ElectronicProductOptionField.Firmware:
                        return Convert.ToByte(value);

                    case ElectronicProductOptionField.Bootloader:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    // IdMasterMemory has the same 0 to 255 byte limit as Firmware.
                    case ElectronicProductOptionField.IdMasterMemory:
                        return Convert.ToByte(value);

                    case ElectronicProductOptionField.DeviceFunctionby030F0D0E:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D0F:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D13:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D12:
                    case ElectronicProductOptionField.DeviceFunctionby030F0D10:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    // Unlike the other option fields, this branch can return null: a null or empty
                    // text yields null instead of throwing.
                    case ElectronicProductOptionField.PairingMode:
                    {
                        // An empty or null value means no pairing mode was set.
                        if (String.IsNullOrEmpty(value))
                            return null;

                        PairingMode pairingMode;
                        // Enum.TryParse also accepts numeric strings, even those that match no
                        // defined member.
                        if (Enum.TryParse(value, out pairingMode))
                            return pairingMode;

                        // This ArgumentException is caught by the catch below, so callers receive
                        // a decoding exception with it as the cause, never the ArgumentException
                        // itself.
                        throw new ArgumentException("Unknown pairing mode value: " + value + ".", "value");
                    }

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region ListSizeFields

        /// <summary>
        /// List sizes for ids 1 to 6 are written as invariant-free Convert.ToString text and read
        /// back as Int32.
        /// </summary>
        public static string EncodeValueListSizeField(int idField, object value)
        {
            // Ids 1 to 6 are all written the same way, so any value Convert.ToString accepts is
            // stored. Its range is only checked by Convert.ToInt32 on decode.
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Each of ids 1 to 6 reads back as Int32. An id outside that range, such as 0 or 7, leaves
        /// as a decoding exception with the id error as its cause.
        /// </summary>
        public static object DecodeValueListSizeField(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        return Convert.ToInt32(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region KeyFirmwareDataSettingsFields

        /// <summary>
        /// Key firmware data settings for ids 1 to 3, all stored as Int32 text.
        /// </summary>
        public static string EncodeValueKeyFirmwareDataSettingsField(int idField, object value)
        {
            // Ids 1 to 3 are written as plain Convert.ToString text; a null value becomes an empty
            // string, which the decoder cannot parse.
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Reads ids 1 to 3 as Int32. An unknown id is wrapped in a decoding exception rather than
        /// rethrown as it is.
        /// </summary>
        public static object DecodeValueKeyFirmwareDataSettingsField(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                        return Convert.ToInt32(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region MotorDriver1Fields

        /// <summary>
        /// All eight motor driver 1 ids are written the same way. The per-id types are only
        /// enforced by DecodeValueMotorDriver1Field.
        /// </summary>
        public static string EncodeValueMotorDriver1Field(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Id 1 is a direction given as a byte; id 2 is Int16; id 7 is UInt16, so negative text
        /// fails; the other ids are bytes from 0 to 255.
        /// </summary>
        public static object DecodeValueMotorDriver1Field(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    // The direction is stored as numeric text from 0 to 255, read as a Byte, and
                    // then mapped by ElectronicProductSOConversions.ByteToMotorDirectionTypeSO.
                    case 1:
                        return ElectronicProductSOConversions.ByteToMotorDirectionTypeSO(Convert.ToByte(value));

                    // Id 2 is signed, so "-100" is accepted, but anything outside -32768 to 32767
                    // throws OverflowException.
                    case 2:
                        return Convert.ToInt16(value);

                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        return Convert.ToByte(value);

                    // UInt16 takes 0 to 65535, so both "70000" and "-1" throw OverflowException.
                    case 7:
                        return Convert.ToUInt16(value);

                    // Id 8 is a byte again, 0 to 255.
                    case 8:
                        return Convert.ToByte(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region MotorDriver2Fields

        /// <summary>
        /// Ids 1 to 17 are all written as plain text; the per-id types are applied only in
        /// DecodeValueMotorDriver2Field.
        /// </summary>
        public static string EncodeValueMotorDriver2Field(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Same pattern as driver 1 with more byte fields: id 12 is UInt16 and the rest after id 2
        /// are bytes.
        /// </summary>
        public static object DecodeValueMotorDriver2Field(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    // Id 1 uses the same byte-to-direction mapping as the other motor driver
                    // groups.
                    case 1:
                        return ElectronicProductSOConversions.ByteToMotorDirectionTypeSO(Convert.ToByte(value));

                    case 2:
                        return Convert.ToInt16(value);

                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        return Convert.ToByte(value);

                    // Id 12 is the only unsigned 16-bit field in this group, so values above 65535
                    // or below 0 fail.
                    case 12:
                        return Convert.ToUInt16(value);

                    // Ids 13 to 17 return to single bytes, 0 to 255, like ids 3 to 11.
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        return Convert.ToByte(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion

        #region MotorDriver3Fields

        /// <summary>
        /// Writes ids 1 to 8 as text. DecodeValueMotorDriver3Field applies the same types as driver
        /// 1.
        /// </summary>
        public static string EncodeValueMotorDriver3Field(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }

        /// <summary>
        /// Same widths as MotorDriver1 for ids 1 to 8.
        /// </summary>
        public static object DecodeValueMotorDriver3Field(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    // The direction is read as a Byte and mapped through the same conversion as
                    // drivers 1 and 2.
                    case 1:
                        return ElectronicProductSOConversions.ByteToMotorDirectionTypeSO(Convert.ToByte(value));

                    case 2:
                        return Convert.ToInt16(value);

                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        return Convert.ToByte(value);

                    // Id 7 is unsigned 16-bit here as well, so negative text fails.
                    case 7:
                        return Convert.ToUInt16(value);

                    case 8:
                        return Convert.ToByte(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion
        #endregion
    }
}
