namespace OnlineSOUtils.GetSetFieldValueEncodersDecoders
{
    using CustomExceptions.Online.Validation.GetFieldValues;
    using System;

    /// <summary>
    /// This class provides ServerGetSetFieldValueEncoder specific to the Server that is common to classes.
    /// </summary>
    public static class ServerGetSetValueFieldEncoderDecoder
    {
        /// <summary>
        /// This method decode the given boolean string. T(true) y F(false).
        /// </summary>
        /// <param name="value">String which contains "T" for true or "F" for false.</param>
        /// <returns>Boolean value</returns>
        public static Boolean DecodeBooleanValue(String value)
        {
            try
            {

                // Only an exact, case-sensitive "T" is true; "t", "F", "", null and any other text
                // all decode to false, so this never throws.
                if (value == "T")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw new OnlineValidationValueDecodingException("Boolean", value);
            }
        }

        /// <summary>
        /// This method encode the given boolean value.
        /// </summary>
        /// <param name="value">Boolean value.</param>
        /// <returns>String "T" or "F" depending the boolean value.</returns>
        public static String EncodeBooleanValue(Object value)
        {
            try
            {
                // Convert.ToByte accepts bool, numbers and numeric strings: true and 1 give "T",
                // false and 0 give "F", and 256 or "x" throw.
                if (Convert.ToByte(value) == 1)
                {
                    return "T";
                }
                else
                {
                    return "F";
                }
            }
            catch
            {
                throw new OnlineValidationValueEncodingException("Boolean", value);
            }
        }

        /// <summary>
        /// This method encode a TimeSpan value.
        /// </summary>
        /// <param name="value">TimeSpan value.</param>
        /// <returns>TimeSpan encoded.</returns>
        public static String EncodeTimeValue(TimeSpan value)
        {
            try
            {
                // Only the Hours and Minutes components are used, so days and seconds are dropped:
                // 1.02:30:45 encodes as "02:30".
                return value.Hours.ToString("00") + ":" + value.Minutes.ToString("00");
            }
            catch
            {
                throw new OnlineValidationValueEncodingException("Time", value);

            }
        }

        /// <summary>
        /// This method decode a time value (HH:mm).
        /// </summary>
        /// <param name="value">String value which contain the time (format HH:mm).</param>
        /// <returns>TimeSpan decoded.</returns>
        public static TimeSpan DecodeTimeValue(String value)
        {
            try
            {

                String timeValue = value;
                // The value must be exactly "HH:mm"; "9:05" is rejected, and a null value throws
                // here and is reported like any other bad input.
                if (value.Length != 5)
                {
                    throw new Exception();
                }

                if (timeValue[2] != ':')
                {
                    throw new Exception();
                }

                int hours = Convert.ToInt32(timeValue.Substring(0, 2));
                // Convert.ToInt32 allows a sign, so "-1:05" passes the length and colon checks and
                // is rejected only by the range checks below.
                int minutes = Convert.ToInt32(timeValue.Substring(3, 2));

                if ((hours < 0) || (hours > 23))
                {
                    throw new Exception();
                }

                if ((minutes < 0) || (minutes > 59))
                {
                    throw new Exception();
                }

                return new TimeSpan(hours, minutes, 0);
            }
            catch
            {
                // Decoding failures are reported with the encoding exception type, so callers
                // catching the decoding type will not see them.
                throw new OnlineValidationValueEncodingException("Time", value);
            }
        }
    }
}
