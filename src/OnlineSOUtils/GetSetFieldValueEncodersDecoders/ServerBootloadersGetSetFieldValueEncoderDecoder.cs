/*
 * Converts values of six numbered fields to and from strings: fields 1 and 2 are text passed
 * through, field 3 is a boolean handled by a shared helper, and fields 4 to 6 are integers. Encode
 * and decode switch on the same ids, so an int 42 for field 4 encodes to "42" and decodes back to
 * 42. Conversion failures surface as encoding or decoding exceptions, and an unknown id as an
 * id-not-valid exception.
 */
using System;

using CustomExceptions.Online.Validation.GetFieldValues;

namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    public static class ServerBootloadersGetSetFieldValueEncoderDecoder
    {
        #region Encode

        public static string EncodeValueField(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                        // The cast throws InvalidCastException for a non-string, which the general
                        // catch wraps as an encoding exception; a null value passes through as
                        // null.
                        return (string)value;

                    case 2:
                        return (string)value;

                    case 3:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    case 4:
                        // Convert.ToString returns an empty string for a null value instead of
                        // throwing.
                        return Convert.ToString(value);

                    case 5:
                        return Convert.ToString(value);

                    case 6:
                        return Convert.ToString(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(null);
                }
            }
            catch(OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                // Rethrown as is so the general catch below does not rewrap an unknown id as an
                // encoding failure.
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
                        return value;

                    case 2:
                        return value;

                    case 3:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 4:
                        // Convert.ToInt32 returns 0 for a null string and throws for text such as
                        // "4x" or a number beyond Int32 range; the catch below wraps those as a
                        // decoding exception.
                        return Convert.ToInt32(value);

                    case 5:
                        return Convert.ToInt32(value);

                    case 6:
                        return Convert.ToInt32(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                // With no separate catch here, an unknown id is also wrapped, so callers see a
                // decoding exception carrying the id and the raw text.
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion
    }
}
