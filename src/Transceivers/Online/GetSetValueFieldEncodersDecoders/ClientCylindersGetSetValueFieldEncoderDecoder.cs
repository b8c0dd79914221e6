namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    /// <remarks>
    /// Use this because Entities, is there a client that can use 
    /// the Entity to decode the value or is only a transceiver issue
    /// </remarks>
    public static class ClientCylindersGetSetValueFieldEncoderDecoder
    {
        #region cylinder field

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
                // All cylinder fields are sent as raw strings, including the password and cipher
                // fields.
                switch ((Types.CylinderField)idField)
                {
                    case Types.CylinderField.Name:
                    case Types.CylinderField.ProgrammingGroup:
                    case Types.CylinderField.InstaKeyNumber:
                    case Types.CylinderField.Company:
                    case Types.CylinderField.DynamicCipherInitializingVector:
                    case Types.CylinderField.CommunicationPassword:
                    case Types.CylinderField.CipheredCommunicationPassword:
                      return (string)value;
                    case Types.CylinderField.CipheredByProgrammingGroupCommunicationPassword:
                      return (string)value;
                    case Types.CylinderField.Comments:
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
                switch ((Types.CylinderField)idField)
                {
                    case Types.CylinderField.Name:
                    case Types.CylinderField.ProgrammingGroup:
                    case Types.CylinderField.InstaKeyNumber:
                    case Types.CylinderField.Company:
                    case Types.CylinderField.DynamicCipherInitializingVector:
                    case Types.CylinderField.CipheredByProgrammingGroupCommunicationPassword:
                    case Types.CylinderField.CommunicationPassword:
                    case Types.CylinderField.CipheredCommunicationPassword:
                        return (string)value;
                    case Types.CylinderField.Comments:
                        // Only comments get RTF-to-text conversion; a non-RTF comment is shown as
                        // it is.
                        string encodedValue = (string)value ?? "";
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox { Rtf = ((string)value) })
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

    }
}
