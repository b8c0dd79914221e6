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
    public static class ClientKeyGroupsGetSetValueFieldEncoderDecoder
    {
        #region key group field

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
                // Both key group fields are sent as raw strings with no RTF conversion.
                switch ((Types.KeyGroupField)idField)
                {
                    case Types.KeyGroupField.InternalName:
                    case Types.KeyGroupField.Description:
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
                switch ((Types.KeyGroupField)idField)
                {
                    case Types.KeyGroupField.InternalName:
                        return (string)value;
                    case Types.KeyGroupField.Description:
                        // Only the description is converted from RTF for display; a non-RTF
                        // description is shown as its plain text.
                        string encodedValue = (string)value ?? "";
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                encodedValue = rtb.Text;
                            }
                        }
                        return encodedValue;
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
