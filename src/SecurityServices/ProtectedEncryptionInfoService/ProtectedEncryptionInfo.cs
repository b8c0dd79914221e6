using Interfaces.ClassFactory;
using Interfaces.Services.Security.ProtectedEncryptionInfoService;
using Types.Services.Encryption;

namespace SecurityServices.ProtectedEncryptionInfoService
{
    /// <summary>
    /// A key, its vector and their mode, as handed to the service that caches them. A null key or
    /// vector means they are supplied for each communication.
    /// </summary>
    public class ProtectedEncryptionInfo : IProtectedEncryptionInfo
    {
        private readonly byte[] _Key;
        private readonly byte[] _IV;
        private readonly EncryptionMode _Mode;

        public ProtectedEncryptionInfo(IClassFactory classFactory, byte[] key, byte[] iv, EncryptionMode mode)
        {
            _Key = key;
            _IV = iv;
            _Mode = mode;
        }

        public byte[] GetEncryptionKey() => _Key;

        public byte[] GetInitializationVector() => _IV;

        public EncryptionMode GetEncriptionMode() => _Mode;
    }
}
