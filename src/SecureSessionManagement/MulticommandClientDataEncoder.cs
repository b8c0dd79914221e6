using System;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOUtils.Conversions;
using System.Text;
using OnlineSOs.MulticommandClientData;

namespace SecureSessionManagement
{
    /// <summary>
    /// Client at cloud side.
    /// Encodes different data contained in multicommands.
    /// </summary>
    public static class MulticommandClientDataEncoder
    {
        #region LoginCommand
        /// <summary>
        /// Encodes the client login data in a byte[]
        /// </summary>
        /// <param name="accessToken">Access token gotten from an AA (exactly from the AA Management Software)</param>
        /// <param name="refreshToken">Refresh token gotten from an AA (exactly from the AA Management Software)</param>
        /// <param name="username">The username used to obtain the access token</param>
        /// <param name="authenticatedMode">The authenticated mode used to obtain the access token</param>
        /// <returns></returns>
        public static byte[] EncodeLogin(
            string accessToken,
            string refreshToken,
            string username,
            UserAuthenticatedModeSO authenticatedMode)
        {
            // The format starts from an empty array; each field grows it in place, so field order
            // here must match the read order in DecodeLogin.
            byte[] data = CreateArray(0);
            AddString(accessToken, ref data);
            AddString(refreshToken, ref data);
            AddString(username, ref data);
            // The mode goes last as a single byte with no length prefix, so it must be read last.
            AddByte(UserAuthenticationSOConversions.UserAuthenticatedModeSOToByte(authenticatedMode),ref data);

            return data;
        }
        /// <summary>
        /// Decodes the client login data from a byte[] into a MulticommandClientDataLogin
        /// object.
        /// </summary>
        /// <param name="data"></param>
        /// <returns>A MulticommandClientDataLogin object</returns>
        public static MulticommandClientDataLogin DecodeLogin(byte[] data)
        {
            MulticommandClientDataLogin clientData = new MulticommandClientDataLogin();
            // The index is 1-based (GetString and GetByte subtract one), so 1 starts at the first
            // byte.
            int index = 1;
            clientData.AccessToken = GetString(data, ref index);
            clientData.RefreshToken = GetString(data, ref index);
            clientData.Username = GetString(data, ref index);
            clientData.UserAuthenticatedMode = UserAuthenticationSOConversions.ByteToUserAuthenticatedModeSO(GetByte(data, ref index));

            return clientData;
        }
        #endregion

        #region PrivateMethods
        private static byte[] CreateArray(int size)
        {
            return new byte[size];
        }
        /// <summary>
        /// Appends a 4-byte length in BitConverter (machine) byte order, then the UTF-8 bytes. For
        /// example, "ab" on a little-endian host adds 02 00 00 00 61 62.
        /// </summary>
        private static void AddString(string data, ref byte[] array)
        {
            // Data
            byte[] dataArray = System.Text.Encoding.UTF8.GetBytes(data);
            int dataLength = dataArray.Length;
            int oldArrayLength = array.Length;

            // Size of data length at beginning
            Array.Resize(ref array, array.Length + 4 + dataLength);

            // Length
            Array.Copy(BitConverter.GetBytes(dataLength), 0, array, oldArrayLength, 4);

            // Data
            Array.Copy(dataArray, 0, array, oldArrayLength + 4, dataLength);
        }
        private static void AddByte(byte data, ref byte[] array)
        {
            Array.Resize(ref array, array.Length + 1);

            // Data
            array[array.Length - 1] = data;
        }
        /// <summary>
        /// Reads a length-prefixed UTF-8 string at a 1-based index and moves the index past it. It
        /// throws ArgumentException when the length is negative or runs past the end of the array.
        /// </summary>
        private static string GetString(byte[] array, ref int newIndex1B)
        {
            // Get the length of the array from the first 4 bytes
            int length = BitConverter.ToInt32(array, newIndex1B - 1);
            newIndex1B = newIndex1B + 4;
            // This check comes after the index has moved past the 4-byte prefix, so it counts only
            // the bytes that are left.
            if (length < 0 || length > array.Length - (newIndex1B - 1))
            {
                throw new ArgumentException();
            }

            // Get the array associated with this length
            byte[] dataArray = new byte[length];
            Array.Copy(array, newIndex1B - 1, dataArray, 0, length);
            newIndex1B = newIndex1B + length;

            return System.Text.Encoding.UTF8.GetString(dataArray);
        }
        private static byte GetByte(byte[] array, ref int newIndex1B)
        {
            byte data = array[newIndex1B - 1];
            newIndex1B = newIndex1B + 1;

            return data;
        }
        #endregion
    }
}
