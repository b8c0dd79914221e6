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
    public static class ClientDownloadersGetSetValueFieldEncoderDecoder
    {
        #region downloader field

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
                switch ((Types.DownloaderField)idField)
                {
                    // Both name and serial number are sent as raw strings.
                    case Types.DownloaderField.InternalName:
                    case Types.DownloaderField.SerialNumber:
                        return (string)value;
                    case Types.DownloaderField.DowngradingEnabled:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.DownloaderField.DaysToDeleteDemoSoftware:
                    case Types.DownloaderField.Port:
                    case Types.DownloaderField.TimeoutForFirmwareDownload:
                        return value.ToString();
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
                switch ((Types.DownloaderField)idField)
                {
                    case Types.DownloaderField.InternalName:
                    case Types.DownloaderField.SerialNumber:
                        // For display, the name and serial number go through RTF conversion; a
                        // plain-text value is shown as it is.
                        string encodedValue = (string)value ?? "";
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                encodedValue = rtb.Text;
                            }
                        }
                        return encodedValue;
                    case Types.DownloaderField.DowngradingEnabled:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.DownloaderField.DaysToDeleteDemoSoftware:
                    case Types.DownloaderField.Port:
                    case Types.DownloaderField.TimeoutForFirmwareDownload:
                        // Days, port and timeout are sent as their ToString form.
                        return value.ToString();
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
