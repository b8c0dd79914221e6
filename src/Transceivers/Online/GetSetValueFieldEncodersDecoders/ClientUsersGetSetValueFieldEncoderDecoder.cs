namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using Types.Entities.Users;

    /// <summary>
    /// Convert Model to View for the fields of a user.
    /// </summary>
    public static class ClientUsersGetSetValueFieldEncoderDecoder
    {
        /// <summary>
        /// Encode the value field to send: the texts as they are, the active flag as a boolean value.
        /// </summary>
        public static string EncodeValueField(int idField, object value)
        {
            return (UserField)idField == UserField.UserIsActive ? ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value)
                : EncodeValueFieldToVisualize(idField, value);
        }

        /// <summary>
        /// Encode the value field to Visualize in GUI: the texts as they are, the active flag as
        /// its text.
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeValueFieldToVisualize(int idField, object value)
        {
            try
            {
                switch ((UserField)idField)
                {
                    case UserField.Title:
                    case UserField.Firstname:
                    case UserField.Surname:
                    case UserField.MiddleName:
                    case UserField.Suffix:
                    case UserField.Notes:
                    case UserField.Language:
                        return (string)value;
                    case UserField.UserIsActive:
                        return ((bool)value).ToString();
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
    }
}
