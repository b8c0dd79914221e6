namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders 
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the customers get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerCustomersGetSetFieldValueEncoderDecoder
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
                    case 1: // Country
                    case 2: // AAOperator
                    case 3: // Facility
                    case 4: // FirstName
                    case 5: // LastName
                    case 6: // Telephone
                    case 7: // Fax
                    case 8: // Email
                    case 9: // AdditionalInformation
                        // These are cast without a DBNull check, so a database null makes encoding
                        // fail rather than send "".
                        return (String)value;

                    case 10: // IsAAAdministrator

                        // IsAAAdministrator travels as "T" or "F".
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 11: // PasswordShift

                        return (String)value;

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
                    case 1: // Country
                    case 2: // AAOperator
                    case 3: // Facility
                    case 4: // FirstName
                    case 5: // LastName
                    case 6: // Telephone
                    case 7: // Fax
                    case 8: // Email
                    case 9: // AdditionalInformation
                        // Text fields are returned unchanged, including null.
                        return value;

                    case 10: // IsAAAdministrator

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 11: // PasswordShift

                        return value;

                    default:

                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch (Exception ex)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField,value, ex);
            }
        }
    }
}
