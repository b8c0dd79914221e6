/*
 * Encodes a customer field value, picked by its integer id from twelve fields, as a string.
 * EncodeValueField gives the form used for transfer, and EncodeValueFieldToVisualize gives the
 * form used for display. The two methods accept the same ids and differ only for
 * InternationalPhoneCode. Most fields are strings passed through by a cast, and AutomaticUpdates
 * goes through the shared boolean encoder. Every failure, including an unknown id, leaves the
 * method as OnlineValidationGetFieldValueEncodingException.
 */
using CustomExceptions.Online.Validation.GetFieldValues;
using Interfaces.Entities.Misc;
using System;

namespace Transceivers.Online.GetSetValueFieldEncodersDecoders {

    public static class ClientCustomersGetSetValueFieldEncoderDecoder {
        #region Encoding methods

        /// <summary>
        /// Casting null to string yields null, so an unset string field encodes as null rather than
        /// as an empty string. A value that is not a string throws, and the catch converts that
        /// error.
        /// </summary>
        public static String EncodeValueField(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) GetFieldValueFieldsIDs.Code: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Name: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Address1: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Address2: {
                        return (string) value;
                    }                    
                    case (int) GetFieldValueFieldsIDs.Address3: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Notes: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.PhoneNumber: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.DistributorCode: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Email: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.AutomaticUpdates: {
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    }
                    case (int)GetFieldValueFieldsIDs.InternationalPhoneCode: {
                            // The phone code may arrive either as an IInternationalPhoneCode
                            // object or already as a string. The object is reduced to its
                            // CountryISOCode, and anything else is cast, so a value of any other
                            // type ends in the encoding exception.
                            if (value is IInternationalPhoneCode) {
                                return ((IInternationalPhoneCode)value).CountryISOCode;
                            }
                            else {
                                return (string) value;
                            }                        
                    }
                    case (int)GetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }
                    default: {
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                    }
                }
            }
            catch {
                // This bare catch also replaces the exception thrown by the default branch. A call
                // with an id that matches no case therefore reports an encoding failure that still
                // carries the id.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        /// <summary>
        /// This method will be redundant if we refactor the presentation of rtf fields.
        /// </summary>
        public static String EncodeValueFieldToVisualize(int idField, Object value) {
            try {
                switch (idField) {
                    case (int) GetFieldValueFieldsIDs.Code: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Name: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Address1: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Address2: {
                        return (string) value;
                    }                    
                    case (int) GetFieldValueFieldsIDs.Address3: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Notes: {
                            // Notes is returned exactly as stored here, without any conversion
                            // from RTF to plain text.
                            return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.PhoneNumber: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.DistributorCode: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.Email: {
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.AutomaticUpdates: {
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    }
                    case (int) GetFieldValueFieldsIDs.InternationalPhoneCode: {
                        // Only a string is accepted here. An IInternationalPhoneCode object, which
                        // EncodeValueField reduces to its CountryISOCode, fails this cast and
                        // surfaces as the encoding exception.
                        return (string) value;
                    }
                    case (int) GetFieldValueFieldsIDs.CustomString1: {
                        return (string) value;
                    }

                    default: {
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                    }
                }
            }
            catch {
                // As in EncodeValueField, the unfiltered catch wraps both cast failures and the
                // unknown-id exception, so callers see only this exception type.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

    }
}
