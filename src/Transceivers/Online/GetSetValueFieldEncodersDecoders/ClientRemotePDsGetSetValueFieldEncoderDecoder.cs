/*
 * Encodes one of five remote PD fields, chosen by integer id, as a string; every field is handled
 * by a cast to string, so the boolean encoder is not used. EncodeValueField passes values through
 * that cast. EncodeValueFieldToVisualize does the same, except for Notes, which it converts from
 * RTF to plain text with a temporary RichTextBox. Each method turns any failure, including an
 * unknown id, into OnlineValidationGetFieldValueEncodingException.
 */
using CustomExceptions.Online.Validation.GetFieldValues;
using Interfaces.Entities.Misc;
using System;
using System.Text;
using System.Windows.Forms;

namespace Transceivers.Online.GetSetValueFieldEncodersDecoders {

    public static class ClientRemotePDsGetSetValueFieldEncoderDecoder {
        #region Encoding methods

        /// <summary>
        /// A null value casts to null and is returned. Any other value that is not a string throws
        /// InvalidCastException, which the catch converts.
        /// </summary>
        public static String EncodeValueField(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.SerialNumber: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.Notes: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.Password: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.CustomString2: {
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

        /// <summary>
        /// This method will be redundant if we refactor the presentation of rtf fields.
        /// </summary>
        public static String EncodeValueFieldToVisualize(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.SerialNumber: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.Notes: {
                        
                        // Only input whose trimmed text begins with the RTF header is converted.
                        // Null and plain text both return this empty string, not the original
                        // value.
                        string rtfText = "";
                        var rtfString = (string) value;

                        if (rtfString != null && rtfString.Trim().StartsWith(@"{\rtf")) {
                            using (RichTextBox rtb = new RichTextBox()) {
                                // Assigning Rtf parses the markup, so @"{\rtf1\ansi Hi}" gives
                                // Text "Hi". Malformed RTF makes the setter throw, and the catch
                                // reports it as an encoding failure. The control is disposed when
                                // the using block ends.
                                rtb.Rtf = rtfString;
                                rtfText = rtb.Text;
                            }
                        }

                        return rtfText;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.Password: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }
                    case (int) ClientRemotePDsGetFieldValueFieldsIDs.CustomString2: {
                        return (string) value;
                    }
                    default: {
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                    }
                }
            }
            catch {
                // The unfiltered catch also absorbs the unknown-id exception thrown by the default
                // branch, so callers see only this exception type.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
    #endregion

    }
}
