namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the electronic keys get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerElectronicKeysGetSetFieldValueEncoderDecoder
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
                    case 1: // T003Buffer
                    case 2: // D203
                    case 4: // NDRKeyData

                        // DBNull becomes "", while other values must be strings or the cast fails
                        // and is wrapped as an encoding exception.
                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            return ((String)value).TrimEnd();
                        }

                    case 3: // CanBeDeleted

                        // CanBeDeleted is the only flag here and is sent as "T" or "F".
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
                    case 1: // T003Buffer
                    case 2: // D203
                    case 4: // NDRKeyData

                        // The raw text is returned unchanged, including null.
                        return value;

                    case 3: // CanBeDeleted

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
