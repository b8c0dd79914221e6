using System.Security.Cryptography;

namespace CLIQAPIUtils.DataProtection
{
    /// <summary>
    /// Holds secret bytes (keys, PINs, session keys) masked in memory: the data is kept XORed with a
    /// random pad of its own, and GetData hands out a fresh plain copy on each call.
    /// </summary>
    public class CLIQAPIProtectedBytes
    {
        private readonly byte[] _Pad;
        private readonly byte[] _Masked;

        /// <summary>
        /// Copies the data; later changes to the caller's array do not reach the stored value.
        /// </summary>
        public CLIQAPIProtectedBytes(byte[] data)
        {
            data = data ?? new byte[0];
            _Pad = new byte[data.Length];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(_Pad);
            }
            _Masked = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                _Masked[i] = (byte)(data[i] ^ _Pad[i]);
            }
        }

        public byte[] GetData()
        {
            var data = new byte[_Masked.Length];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(_Masked[i] ^ _Pad[i]);
            }
            return data;
        }
    }
}
