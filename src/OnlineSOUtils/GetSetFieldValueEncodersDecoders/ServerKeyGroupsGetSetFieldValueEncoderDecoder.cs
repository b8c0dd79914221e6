namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// Provides the KeyGroups get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerKeyGroupsGetSetFieldValueEncoderDecoder
    {
        /// <summary>
        /// Perform the encoding according to the IDField parameter.
        /// </summary>
        /// <param name="idField">ID Field value representing the required encoding.</param>
        /// <param name="value">Value that must be encoded.</param>
        /// <returns>Returns the requested encoded value.</returns>
        public static String EncodeValueField(int idField, Object value)
        {
            try
            {
                switch (idField)
                {
                    case 1: // T003Buffer
                    case 2: // D203
                        
                        // Only DBNull maps to an empty string; a null reference casts to null and
                        // TrimEnd then throws, giving an encoding exception.
                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            // Trailing blanks from fixed-width columns are removed, so "AB  " is
                            // sent as "AB".
                            return ((String)value).TrimEnd();
                        }

                    default:
                        // This constructor takes no field id, unlike the one used by the decoder.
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
        /// <param name="idField">ID Field value representing the required decoding.</param>
        /// <param name="value">Value that must be decoded.</param>
        /// <returns>Returns the requested decoded value.</returns>
        public static Object DecodeValueField(int idField, String value)
        {
            try
            {
                switch (idField)
                {
                    case 1: // T003Buffer
                    case 2: // D203

                        // Decoding does no trimming or null mapping; the text is returned as
                        // received.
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
