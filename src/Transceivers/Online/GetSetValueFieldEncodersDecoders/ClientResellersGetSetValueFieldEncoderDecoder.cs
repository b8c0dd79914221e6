namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;
    using Interfaces.Entities.Misc;
    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    /// <remarks>
    /// Use this because Entities, is there a client that can use 
    /// the Entity to decode the value or is only a transceiver issue
    /// </remarks>
    public static class ClientResellersGetSetValueFieldEncoderDecoder
    {
        #region reseller field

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
                switch ((Types.ResellerField)idField)
                {
                    case Types.ResellerField.InternalName:
                        return (string)value;
                    case Types.ResellerField.Company:
                        return (string)value;
                    case Types.ResellerField.PhoneCode:
                        // The phone code may arrive either as an IInternationalPhoneCode object,
                        // which is sent as its country ISO code, or already as a string.
                        if (value is IInternationalPhoneCode)
                        {
                            return ((IInternationalPhoneCode)value).CountryISOCode;
                        }

                        // When the value is neither a phone-code object nor a string, the cast
                        // throws and it is reported as an encoding exception.
                        return (string)value;
                    case Types.ResellerField.PhoneNumber:
                        return (string)value;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        /// <summary>
        /// Encode the value field to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueFieldToVisualize(int idField, object value)
        {
            try
            {
                switch ((Types.ResellerField)idField)
                {
                    case Types.ResellerField.InternalName:
                        return (string)value;
                    case Types.ResellerField.Company:
                        return (string)value;
                    case Types.ResellerField.PhoneCode:
                        // The display path accepts only a string, so a phone-code object fails
                        // here even though the send path accepts it.
                        return (string)value;
                    case Types.ResellerField.PhoneNumber:
                        return (string)value;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        #endregion
    }
}
