namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the download get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerDownloadersGetSetFieldValueEncoderDecoder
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
                    case 1: // FileName

                        // A non-string value, DBNull included, makes this cast fail and is
                        // reported as an encoding exception.
                        return (String)value;

                    case 2: // Revision

                        return (String)value;

                    case 3: // IsSOKit

                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 4: // MaxIterations

                        // Numeric fields are sent as their Convert.ToString text, for example 3
                        // becomes "3".
                        return Convert.ToString(value);

                    case 5: // UserProfile

                        return Convert.ToString(value);

                    case 6: // Code

                        return Convert.ToString(value);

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
                    case 1: // FileName

                        return value;

                    case 2: // Revision

                        return value;

                    case 3: // IsSOKit

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 4: // MaxIterations

                        // The three numeric fields must decode to Int32; text outside its range or
                        // non-numeric text throws and is wrapped.
                        return Convert.ToInt32(value);

                    case 5: // UserProfile

                        return Convert.ToInt32(value);

                    case 6: // Code

                        return Convert.ToInt32(value);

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
