using System.Globalization;

namespace Conversions.Hexadecimal
{
    /// <summary>
    /// Hexadecimal conversions
    /// </summary>
    public static class HexadecimalConversions
    {
        #region Public methods

        /// <summary>
        /// Converts bytes to hexadecimal
        /// </summary>
        /// <param name="data">Bytes to convert</param>
        public static string BytesToHexadecimal(byte[] data)
        {
            // Plain string concatenation builds a new string per byte, so the cost grows with the
            // square of the length; fine for short key or id data.
            string sb = "";

            int length = data.Length;

            // Each byte becomes exactly two uppercase hex digits with no separator, e.g. { 0x0A,
            // 0xFF } gives "0AFF"; an empty array gives "".
            for (int cont = 0; cont < length; cont++)
            {
                sb += string.Format("{0:X2}", data[cont]);
            }

            return (sb);
        }

        /// <summary>
        /// Converts hexadecimal to bytes
        /// </summary>
        /// <param name="data">Hexadecimal to convert</param>
        public static byte[] HexadecimalToBytes(string data)
        {
            // The input must hold an even count of hex digits with no separators or prefix; an odd
            // trailing digit is dropped, so "ABC" gives { 0xAB }.
            byte[] ret = new byte[data.Length / 2];

            for (int cont = 0; cont < data.Length / 2; cont++)
            {
                string oneByte = data.Substring(cont * 2, 2);

                // byte.Parse throws FormatException on any non-hex pair, so a space or "0x" prefix
                // fails the whole conversion.
                ret[cont] = byte.Parse(oneByte, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return ret;
        }

        /// <summary>
        /// Converts an integer value to hexadecimal string.
        /// </summary>
        /// <param name="data">Number</param>
        public static string IntToHexadecimal(int data)
        {
            // X2 sets a minimum of two digits, not a maximum: 5 gives "05", 300 gives "12C", and
            // negatives come out as eight digits of two's complement.
            return string.Format("{0:X2}", data);
        }

        /// <summary>
        /// Converts an integer value to hexadecimal string.
        /// </summary>
        /// <param name="data">Number</param>        
        public static string IntToHexToString(int data)
        {
            // Zero is shown as an empty string rather than "00H", so a zero value reads as blank
            // in the display.
            if (data == 0)
            {
                return "";
            }

            var val = data;

            if (val == 0)
            {
                return "";
            }

            // Appends the "H" suffix, e.g. 26 gives "1AH" and 300 gives "12CH".
            return string.Format("{0:X2}", val) + "H";
        }

        #endregion
    }
}
