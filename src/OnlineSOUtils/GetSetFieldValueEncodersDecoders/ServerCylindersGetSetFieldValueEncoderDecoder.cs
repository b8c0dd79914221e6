namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the cylinders get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerCylindersGetSetFieldValueEncoderDecoder
    {
        /// <summary>
        /// This method perform the encoding according to the IDField parameter.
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
                    case 1: // Code
                    case 2: // Name
                    case 3: // Description
                    case 4: // ManufacturerID
                    case 5: // LengthInBytes
                    case 6: // ManufacturerKeyPosition
                    case 7: // MaximumPosition
                    case 8: // VendorCode
                    case 9: // T003PosASC

                        // This class checks for a null reference instead of DBNull, so a DBNull
                        // value fails the cast and becomes an encoding exception.
                        if (value == null)
                            return "";
                        else
                            return ((String)value).TrimEnd();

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
                    case 2: // Name
                    case 3: // Description
                    case 4: // ManufacturerID
                    case 5: // LengthInBytes
                    case 6: // ManufacturerKeyPosition
                    case 7: // MaximumPosition
                    case 8: // VendorCode
                    case 9: // T003PosASC

                        // All cylinder fields, including the numeric-sounding ones, are returned
                        // as raw text.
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
