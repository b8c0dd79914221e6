/*
 * Turns one field value of an AA key into the string sent to the client, choosing the format by
 * field ID. The name and programming code pass through as strings, and the removable flag goes
 * through the shared boolean encoder.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientAAKeysGetSetValueFieldEncoderDecoder
        {
        #region key aa field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueField(int idField, object value)
        {
            try
            {
                switch ((Types.AAKeyField)idField)
                {
                    case Types.AAKeyField.InternalName:
                    case Types.AAKeyField.ProgrammingCode:
                        return (string)value;
                    case Types.AAKeyField.RemovableFromCabinets:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // Every failure in the try ends here as this encoding exception with the ID and
                // value. That includes the invalid-ID exception thrown by the default case and a
                // failed string cast.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion
    }
}
