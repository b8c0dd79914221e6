using System.Text;

namespace Utilities
{
    /// <summary>
    /// Text to bytes and back for the length-prefixed blobs the contact information is stored in:
    /// the string's UTF-16 characters, two bytes each, as .NET holds them.
    /// </summary>
    public static class GeneralConversions
    {
        /// <summary>
        /// A null text gives no bytes, so it is stored with length 0 and read back as "".
        /// </summary>
        public static byte[] GetBytes(string text)
        {
            return text == null ? new byte[0] : Encoding.Unicode.GetBytes(text);
        }

        public static string GetString(byte[] bytes)
        {
            return Encoding.Unicode.GetString(bytes);
        }
    }
}
