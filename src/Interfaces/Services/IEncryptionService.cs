/*
 * Holds a settable key, IV and mode, and encrypts a string to bytes using a key, IV and mode
 * passed explicitly.
 */
using Types.Services.Encryption;

namespace Interfaces.Services
{
    public interface IEncryptionService
    {
        byte[] Key { get; set; }

        byte[] IV { get; set; }

        EncryptionMode Mode { get; set; }

        byte[] EncryptAESToByteArray(string data, byte[] key, byte[] iv, EncryptionMode mode);
    }
}
