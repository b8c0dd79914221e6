/*
 * Converts five numbered text fields to and from strings, handling every valid id, 1 to 5, alike.
 * Encoding maps a database null to an empty string and trims trailing whitespace, so "x   "
 * becomes "x", while decoding returns the text as given. Any other id throws the id-not-valid
 * exception, which encoding passes through unchanged and decoding wraps in a decoding exception.
 */
using System;

using CustomExceptions.Online.Validation.GetFieldValues;

namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    public static class ServerRemotePDsGetSetFieldValueEncoderDecoder
    {
        #region Encode

        public static string EncodeValueField(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        {
                            // DBNull must be tested before the cast, which would throw for it; a
                            // plain null fails at TrimEnd and becomes an encoding exception.
                            if (value == DBNull.Value)
                                return "";
                            return ((string)value).TrimEnd();
                        }

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(null);
                }
            }
            catch(OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch(Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }
        #endregion

        #region Decode

        public static object DecodeValueField(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        // Returned unchanged, including null or trailing spaces, since only the
                        // encoder trims.
                        return value;

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion
    }
}
