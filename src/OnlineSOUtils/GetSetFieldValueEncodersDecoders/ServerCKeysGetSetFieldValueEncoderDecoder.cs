/*
 * Converts five numbered fields to and from strings: fields 1, 2, 3 and 5 are text and field 4 is
 * a boolean handled by the shared helper. Encoding turns a database null into an empty string and
 * strips trailing whitespace, while decoding returns text unchanged, so "AB  " encodes to "AB" and
 * stays "AB" on the way back. Unknown ids and conversion failures surface as the same exception
 * types the other field encoders use.
 */
using System;

using CustomExceptions.Online.Validation.GetFieldValues;

namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    public static class ServerCKeysGetSetFieldValueEncoderDecoder
    {
        #region Encoders

        public static string EncodeValueField(int idField, object value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                        {
                            // Checked before the cast because casting DBNull.Value to string
                            // throws; a plain null instead fails at TrimEnd and is wrapped as an
                            // encoding exception.
                            if (value == DBNull.Value)
                                return "";
                            return ((string)value).TrimEnd();
                        }

                    case 4:
                        return ServerGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(null);
                }
            }
            catch(OnlineValidationGetFieldValueIDFieldNotValidException onlineValidationGetFieldValueIDFieldNotValidException)
            {
                // Rethrown so the general catch does not turn an unknown id into an encoding
                // failure.
                throw onlineValidationGetFieldValueIDFieldNotValidException;
            }
            catch(Exception exception)
            {
                throw new OnlineValidationGetFieldValueEncodingException(exception);
            }
        }
        #endregion

        #region Decoders

        public static object DecodeValueField(int idField, string value)
        {
            try
            {
                switch (idField)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                        return value;

                    case 4:
                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField, null);
                }
            }
            catch (Exception exception)
            {
                // Decoding has no separate catch, so an unknown id also reaches callers as a
                // decoding exception holding the id and the raw text.
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, exception);
            }
        }
        #endregion
    }
}
