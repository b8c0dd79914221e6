namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders 
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the systems get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerSystemsGetSetFieldValueEncoderDecoder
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
                    case 2: // Name
                    case 3: // Path
                    case 4: // NDROSFile
                    case 5: // IZName
                    case 6: // AAName
                    case 7: // MultiKey
                    case 8: // T003Length
                    case 9: // T003PosASC
                    case 10: // ProductionName
                    case 11: // InternalName
                    case 14: // UnlockCodeForMF

                        // Field 8 and 9 are encoded as trimmed text here, so the stored values
                        // must already be strings; 12 and 13 are not accepted.
                        if (value == DBNull.Value)
                        {
                            return "";
                        }
                        else
                        {
                            return ((String)value).TrimEnd();
                        }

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
                    case 3: // Path
                    case 4: // NDROSFile
                    case 5: // IZName
                    case 6: // AAName
                    case 7: // MultiKey
                        return value;

                    case 8: // T003Length
                    case 9: // T003PosASC
                            
                        // These two decode to Int32, so the service must send numeric text, for
                        // example "16" gives 16.
                        return Convert.ToInt32(value);

                    case 10: // ProductionName
                    case 11: // InternalName
                    case 14: // UnlockCodeForMF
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
