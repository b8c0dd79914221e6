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
    public static class ClientSystemsGetSetValueFieldEncoderDecoder
    {
        #region system field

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
                // System key, cipher and identifier fields are sent as raw strings.
                switch ((Types.SystemField)idField)
                {
                    case Types.SystemField.Name:
                    case Types.SystemField.ProgrammingGroup:
                    case Types.SystemField.DistributionGroup:
                    case Types.SystemField.Key:
                    case Types.SystemField.CipherElectronics:
                    case Types.SystemField.CipherMagnetics:
                    case Types.SystemField.MediaKeyIdentifier:
                        return (string)value;
                    case Types.SystemField.CipheredByProgrammingGroupCylinderCommunicationPassword:
                        return (string)value;
                    case Types.SystemField.CommunicationsPassword:
                    case Types.SystemField.CipheredByProgrammingGroupCommunicationsPassword:
                        // The communication passwords may be held as either a string or an int;
                        // both are sent as text.
                        if (value is string)
                        {
                            return (string)value;
                        }

                        // Any other type, such as a long, fails the unboxing cast to int and
                        // becomes an encoding exception.
                        return ((int)value).ToString();
                    case Types.SystemField.Comments:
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
                switch ((Types.SystemField)idField)
                {
                    case Types.SystemField.Name:
                    case Types.SystemField.ProgrammingGroup:
                    case Types.SystemField.DistributionGroup:
                    case Types.SystemField.Key:
                    case Types.SystemField.CipherElectronics:
                    case Types.SystemField.CipherMagnetics:
                    case Types.SystemField.MediaKeyIdentifier:
                        return (string)value;
                    case Types.SystemField.CipheredByProgrammingGroupCylinderCommunicationPassword:
                        return (string)value;
                    case Types.SystemField.CommunicationsPassword:
                    case Types.SystemField.CipheredByProgrammingGroupCommunicationsPassword:
                        if (value is string)
                        {
                            return (string)value;
                        }

                        return ((int)value).ToString();
                    case Types.SystemField.Comments:
                        // Only comments are converted from RTF for display; a plain comment is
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
