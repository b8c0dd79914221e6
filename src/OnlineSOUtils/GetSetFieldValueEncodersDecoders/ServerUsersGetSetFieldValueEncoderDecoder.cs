namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the users get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerUsersGetSetFieldValueEncoderDecoder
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
                    case 1: // LastNames
                    case 2: // Names
                    case 3: // UserName
                    case 4: // Telephone
                    case 5: // Fax
                    case 6: // Email
                    case 7: // AdditionalInformation

                        // DBNull becomes ""; other values must be strings and lose trailing
                        // blanks.
                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            return ((String)value).TrimEnd();
                        }

                    case 8: // IsAAAdministrator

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
                    case 1: // LastNames
                    case 2: // Names
                    case 3: // UserName
                    case 4: // Telephone
                    case 5: // Fax
                    case 6: // Email
                    case 7: // AdditionalInformation

                        // Returned exactly as received, null included.
                        return value;

                    case 8: // IsAAAdministrator

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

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
