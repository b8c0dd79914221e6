namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the AA keys get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerAAKeysGetSetFieldValueEncoderDecoder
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
                    case 1: // Code
                    case 3: // Data 

                        // DBNull gives ""; strings lose trailing blanks; other types fail the
                        // cast.
                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            return ((String)value).TrimEnd();
                        }

                    case 2: // SpecialFunction

                        // SpecialFunction travels as "T" or "F".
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
                    case 1: // Code
                    case 3: // Data 

                        // Code and Data are returned exactly as received.
                        return value;

                    case 2: // SpecialFunction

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
