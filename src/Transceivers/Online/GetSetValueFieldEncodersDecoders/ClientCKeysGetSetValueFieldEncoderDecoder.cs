/*
 * Converts a value for one of five key fields, chosen by integer field id, into a string.
 * EncodeValueField returns the value as it is stored. EncodeValueFieldToVisualize differs only for
 * Notes, where it turns RTF into plain text. Both methods share one failure path: any exception
 * raised inside the switch reaches the caller as OnlineValidationGetFieldValueEncodingException.
 */
using CustomExceptions.Online.Validation.GetFieldValues;
using System;
using System.Text;
using System.Windows.Forms;

namespace Transceivers.Online.GetSetValueFieldEncodersDecoders {

    public static class ClientCKeysGetSetValueFieldEncoderDecoder {
        #region Encoding methods

        /// <summary>
        /// String fields are cast without conversion, so a null value returns null and a value of
        /// another type throws InvalidCastException. The boolean field is handed to the shared
        /// boolean encoder instead.
        /// </summary>
        public static String EncodeValueField(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) ClientCKeysGetFieldValueFieldsIDs.SerialNumber: {
                        return (string) value;
                    }
                    case (int) ClientCKeysGetFieldValueFieldsIDs.Password: {
                        return (string) value;
                    }
                    case (int) ClientCKeysGetFieldValueFieldsIDs.BlockWhenAttachedToAnotherComputer: {
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    }
                    case (int)ClientCKeysGetFieldValueFieldsIDs.Notes: {
                        return (string) value;
                    }
                    case (int)ClientCKeysGetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }

                    default: {
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                    }
                }
            }
            catch {
                // The catch has no filter, so it also replaces the unknown-id exception from the
                // default branch. Callers only ever receive this encoding exception, which carries
                // both the id and the original value.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        /// <summary>
        /// This method will be redundant if we refactor the presentation of rtf fields.
        /// </summary>
        public static String EncodeValueFieldToVisualize(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) ClientCKeysGetFieldValueFieldsIDs.SerialNumber: {
                        return (string) value;
                    }
                    case (int) ClientCKeysGetFieldValueFieldsIDs.Password: {
                        return (string) value;
                    }
                    case (int) ClientCKeysGetFieldValueFieldsIDs.BlockWhenAttachedToAnotherComputer: {
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    }
                    case (int)ClientCKeysGetFieldValueFieldsIDs.Notes: {
                        // The result starts empty and is replaced only for RTF input, so null or
                        // plain non-RTF text returns an empty string rather than the value itself.
                        string rtfText = "";
                        var rtfString = (string) value;

                        // Trim is applied only for the prefix test; the untrimmed string is what
                        // the RichTextBox receives. For example, @"{\rtf1\ansi Hello}" passes this
                        // test and yields "Hello".
                        if (rtfString != null && rtfString.Trim().StartsWith(@"{\rtf")) {
                            // A temporary RichTextBox parses the RTF, and its Text property gives
                            // the plain text; the using block disposes the control. If the markup
                            // is malformed, the Rtf setter throws and the catch below converts the
                            // error.
                            using (RichTextBox rtb = new RichTextBox()) {
                                rtb.Rtf = rtfString;
                                rtfText = rtb.Text;
                            }
                        }

                        return rtfText;
                    }
                    case (int)ClientCKeysGetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }
                    default: {
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                    }
                }
            }
            catch {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
    #endregion

    }
}
