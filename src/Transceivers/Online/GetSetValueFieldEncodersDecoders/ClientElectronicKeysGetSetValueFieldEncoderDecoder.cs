namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;
    using System.Windows.Forms;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    /// <remarks>
    /// Use this because Entities, is there a client that can use 
    /// the Entity to decode the value or is only a transceiver issue
    /// </remarks>
    public static class ClientElectronicKeysGetSetValueFieldEncoderDecoder
    {
        #region electronic key field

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
                // BackupPassword is sent as a raw string together with the name and description.
                switch ((Types.ElectronicKeyField)idField)
                {
                    case Types.ElectronicKeyField.InternalName:
                    case Types.ElectronicKeyField.Description:
                    case Types.ElectronicKeyField.BackupPassword:
                        return (string)value;
                    case Types.ElectronicKeyField.MemOnly:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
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
                switch ((Types.ElectronicKeyField)idField)
                {
                    case Types.ElectronicKeyField.InternalName:
                    case Types.ElectronicKeyField.BackupPassword:
                        return (string)value;
                    case Types.ElectronicKeyField.Description:
                        // A null description gives an empty display string and a non-RTF one is
                        // shown as it is.
                        string encodedValue = (string)value ?? "";
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                encodedValue = rtb.Text;
                            }
                        }
                        return encodedValue;
                    case Types.ElectronicKeyField.MemOnly:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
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
