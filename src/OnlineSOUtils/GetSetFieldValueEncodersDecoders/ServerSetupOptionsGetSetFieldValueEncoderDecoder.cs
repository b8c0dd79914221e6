namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides the setup options get/set field value encoder and decoding specific to the Server.
    /// </summary>
    public static class ServerSetupOptionsGetSetFieldValueEncoderDecoder
    {
        /// <summary>
        /// This method perform the decoding of computer setup options according to the IDField parameter.
        /// </summary>
        /// <param name="idField">ID Field value representing the required decoding</param>
        /// <param name="value">Value that must be decoded</param>
        /// <returns>Returns the requested decoded value</returns>
        public static Object DecodeComputerValueField(int idField, String value)
        {
            try
            {
                switch (idField)
                {
                    // Download options
                    case 1: // LocalCopy

                        // Download and numeric setup options decode to Int32; an empty string
                        // throws and is wrapped with the field id and value.
                        return Convert.ToInt32(value);

                    case 2: // DeleteKeys

                        return Convert.ToInt32(value);

                    // General setfup options
                    case 3:  // OverwriteSO

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    case 4:  // IZFactor

                        return Convert.ToInt32(value);

                    case 5:  // DeleteIZ

                        return Convert.ToInt32(value);

                    case 6:  // StartDelayMinutes

                        return Convert.ToInt32(value);

                    case 7:  // TimeZone

                        // TimeZone stays text, not converted to a TimeSpan.
                        return value;

                    case 8:  // Language

                        return Convert.ToInt32(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch (Exception ex)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, ex);
            }
        }
        /// <summary>
        /// This decodes per-user setup options; only field 1 exists, and anything but "T" decodes
        /// to false.
        /// </summary>
        public static Object DecodeUserValueField(int idField, String value)
        {
            try
            {
                switch (idField)
                {
                    // Download options
                    case 1: // DeleteAAs

                        return ServerGetSetValueFieldEncoderDecoder.DecodeBooleanValue(value);

                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }

            }
            catch (Exception ex)
            {
                throw new OnlineValidationGetFieldValueDecodingException(idField, value, ex);
            }
        }
    }
}
