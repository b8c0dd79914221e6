namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;


    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientGetSetValueFieldEncoderDecoder
    {
        /// <summary>
        /// Encode the boolean value fields
        /// </summary>
        /// <param name="value">Original value</param>
        /// <returns>Encoded boolean field value</returns>
        public static string EncodeBooleanValue(object value)
        {
            try
            {
                string encodedValue;

                // Unboxing requires an actual bool; null or any other type throws and is reported
                // with the type name "Boolean".
                if ((bool)value)
                {
                    // true is encoded as "T" and false as "F".
                    encodedValue = "T";
                }
                else
                {
                    encodedValue = "F";
                }

                return encodedValue;
            }
            catch
            {
                throw new OnlineValidationValueEncodingException("Boolean", value);
            }
        }
    }
}
