/*
 * Encodes computer and user setup options for the client. Computer options become decimal text by
 * unboxing ints, by parsing the second space-separated word of a string, or through a magnetic
 * type conversion, while flags become "T" or "F". The only user option is a flag. Any failure, an
 * unknown ID included, is rethrown as an encoding exception with the ID and value.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using Conversions.MagneticCard;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientSetupOptionsGetSetValueFieldEncoderDecoder
    {
        #region computer setup options field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeComputerSetupOptionsValueField(int idField, object value)
        {
            try
            {
                // Declared once before the switch because two case sections assign it. All
                // sections of a C# switch share one scope, so declaring it in each section would
                // not compile.
                int csIndex;
                switch ((Types.ComputerSetupOptionsField)idField)
                {
                    case Types.ComputerSetupOptionsField.CommunicationFormat:
                        // Unboxing needs exactly a boxed int; a boxed long, short or string throws
                        // and becomes an encoding exception.
                        int communicationFormat = (int)value;

                        return communicationFormat.ToString();
                    case Types.ComputerSetupOptionsField.COMPortSpeed:
                        int comPortSpeed = (int)value;

                        return comPortSpeed.ToString();
                    case Types.ComputerSetupOptionsField.Echo:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.ComputerSetupOptionsField.MagneticCardFormat:
                        int magneticTypeIndex =
                            MagneticTypeConversions.StringToInt((string)value);

                        return magneticTypeIndex.ToString();
                    case Types.ComputerSetupOptionsField.MagneticCardFormatISO2:
                        // The string is split on single spaces and the second word is parsed.
                        // Example: "Format 02" splits into "Format" and "02" and is sent as "2". A
                        // value with no space fails on the index and ends as an encoding
                        // exception.
                        csIndex = int.Parse(((string)value).Split(' ')[1]);

                        return csIndex.ToString();
                    case Types.ComputerSetupOptionsField.MagneticCardFormatAAMVA:
                        int mcFormat = (int)value;

                        return mcFormat.ToString();
                    case Types.ComputerSetupOptionsField.ModelNumberCOMPort:
                        return (string)value;
                    case Types.ComputerSetupOptionsField.Baseline:
                        // Uses the same second-word parse as MagneticCardFormatISO2.
                        csIndex = int.Parse(((string)value).Split(' ')[1]);

                        return csIndex.ToString();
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

        #region user setup options field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeUserSetupOptionsValueField(int idField, object value)
        {
            try
            {
                switch ((Types.UserSetupOptionsField)idField)
                {
                    case Types.UserSetupOptionsField.CopyToWorkingDirectory:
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
