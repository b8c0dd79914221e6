/*
 * Wraps a SecureString so text can be built up character by character or replaced all at once
 * through From, Set or SetData, then read back as a plain string or as ASCII bytes. Every method
 * that changes the text forwards to the one private SecureString. GetData is the only way the text
 * comes back out, and GetASCIIBytes goes through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace OnlineSOs.Misc
{
    public class ProtectedString
    {
        private readonly SecureString _secureString = new SecureString();

        public static ProtectedString From(string str)
        {
            var protectedString = new ProtectedString();
            protectedString.Set(str);

            return protectedString;
        }

        public void AppendChar(char character)
        {
            _secureString.AppendChar(character);
        }

        /// <summary>
        /// The argument order is the reverse of SecureString.InsertAt. Position must lie between 0
        /// and GetLength(), or InsertAt throws ArgumentOutOfRangeException.
        /// </summary>
        public void InsertChar(char character, int position)
        {
            _secureString.InsertAt(position, character);
        }

        public void Remove(int position)
        {
            _secureString.RemoveAt(position);
        }

        public void Clear()
        {
            _secureString.Clear();
        }

        public string GetData()
        {
            IntPtr pBuffer = IntPtr.Zero;

            try
            {
                pBuffer = Marshal.SecureStringToGlobalAllocUnicode(_secureString);
                return Marshal.PtrToStringUni(pBuffer);
            }
            finally
            {
                // Runs after PtrToStringUni has copied the text out, and zeroes the unmanaged
                // buffer before freeing it.
                Marshal.ZeroFreeGlobalAllocUnicode(pBuffer);
            }
        }

        public byte[] GetASCIIBytes()
        {
            string protectedData = GetData();
            // Characters outside ASCII become '?', so the text "é1" yields the bytes 63 and 49.
            return System.Text.Encoding.ASCII.GetBytes(protectedData);
        }

        public void SetData(string data)
        {
            // Clear runs first, so a null data empties the existing content before the foreach
            // throws.
            Clear();

            foreach (var c in data)
            {
                AppendChar(c);
            }

            data = "";
        }

        public void Set(string data)
        {
            SetData(data);
        }

        public int GetLength()
        {
            return _secureString.Length;
        }
    }
}
