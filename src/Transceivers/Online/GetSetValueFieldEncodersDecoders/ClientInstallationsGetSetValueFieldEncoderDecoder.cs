namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;
    using System.Windows.Forms;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientInstallationsGetSetValueFieldEncoderDecoder
    {
        #region installation field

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
                // The company name is sent raw and converted from RTF only for display.
                switch ((Types.InstallationField)idField)
                {
                    case Types.InstallationField.InternalName:
                    case Types.InstallationField.Company:
                        return (string)value;
                    case Types.InstallationField.Suspended:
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
                switch ((Types.InstallationField)idField)
                {
                    case Types.InstallationField.InternalName:
                        return (string)value;
                    case Types.InstallationField.Company:
                        string encodedValue = (string)value ?? "";
                        // A null company name is shown as empty and plain text as it is; only RTF
                        // content is converted.
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                encodedValue = rtb.Text;
                            }
                        }
                        return encodedValue;
                    case Types.InstallationField.Suspended:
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
