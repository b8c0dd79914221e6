namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the installations get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerInstallationsGetSetFieldValueEncoderDecoder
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
                    case 1: // Version
                    case 2: // OSVersion
                    case 4: // InstallationDirectory
                    case 5: // FirmwareDirectory

                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            return ((String)value).TrimEnd();
                        }

                    // Field 3 is the Beta flag, sent as "T" or "F".
                    case 3:

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    default:

                        throw new OnlineValidationGetFieldValueIDFieldNotValidException();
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
                    case 1: // Version
                    case 2: // OSVersion

                        return value;

                    case 3: // Beta

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 4: // InstallationDirectory
                    case 5: // FirmwareDirectory

                        // Directories are encoded as trimmed text and decoded as the same text.
                        return value;

                    default:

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
