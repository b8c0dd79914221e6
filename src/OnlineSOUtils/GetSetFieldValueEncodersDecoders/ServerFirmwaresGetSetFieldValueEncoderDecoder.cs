namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the firmwares get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerFirmwaresGetSetFieldValueEncoderDecoder
    {
        /// <summary>
        /// This method perform the encoding according to the IDField parameter.
        /// </summary>
        /// <param name="idField">ID Field value representing the required encoding</param>
        /// <param name="value">Value that must be encoded</param>
        /// <returns>Returns the requested encoded value</returns>
        public static String EncodeValueField(int idField, Object value)
        {
            try
            {
                switch (idField)
                {
                    // General firmware data
                    case 1: // Revision

                        // The cast throws InvalidCastException for DBNull or non-string values,
                        // which the general catch below wraps as an encoding exception.
                        return (String)value;

                    case 2: // Build number

                        // Convert.ToString turns DBNull into an empty string, so a missing build
                        // number is sent as "" while decoding it back would fail in
                        // Convert.ToInt32.
                        return Convert.ToString(value);

                    case 3: // Min Build Number

                        return Convert.ToString(value);

                    case 4: // Release Number

                        return Convert.ToString(value);

                    case 5: // RSetupVersion

                        return (String)value;

                    case 6: // ForceUpdate

                        // Booleans travel as "T" or "F"; any value that does not convert to byte 1
                        // becomes "F".
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 7: // KeyDeletion

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 8: // MaintenanceSetup

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 9: // Silent

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 10: // InstallationType

                        return Convert.ToString(value);

                    case 11: // IsPkgFirmware

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    default:

                        // This is rethrown unchanged by the first catch so callers can tell an
                        // unknown field from a bad value.
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch (OnlineValidationGetFieldValueIDFieldNotValidException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new OnlineValidationGetFieldValueEncodingException(ex);
            }
        }

        /// <summary>
        /// This method perform the decoding according to the IDField parameter.
        /// </summary>
        /// <param name="idField">ID Field value representing the required decoding</param>
        /// <param name="value">Value that must be decoded</param>
        /// <returns>Returns the requested decoded value</returns>
        public static Object DecodeValueField(int idField, String value)
        {
            try
            {
                switch (idField)
                {
                    // General firmware data
                    case 1: // Revision

                        return value;

                    case 2: // Build number

                        // Convert.ToInt32 returns 0 for a null string and throws for empty or
                        // non-numeric text; the throw becomes a decoding exception.
                        return Convert.ToInt32(value);

                    case 3: // Min Build Number

                        return Convert.ToInt32(value);

                    case 4: // Release Number

                        return Convert.ToInt32(value);

                    case 5: // RSetupVersion

                        return value;

                    case 6: // ForceUpdate

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 7: // KeyDeletion

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 8: // MaintenanceSetup

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 9: // Silent

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 10: // InstallationType

                        // InstallationType is encoded from a number but handed back as the raw
                        // string, so callers must not expect an int here.
                        return value;

                    case 11: // IsPkgFirmware

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    default:

                        // Unlike the encoder, this is caught below and wrapped in a decoding
                        // exception along with the field id and value.
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }

            }
            catch (Exception ex)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, ex);
            }
        }
    }
}
