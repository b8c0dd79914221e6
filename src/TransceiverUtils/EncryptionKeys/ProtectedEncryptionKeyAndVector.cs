/*
 * Holds a key and a vector as byte arrays behind IProtectedEncryptionKeyAndVector, with no logic
 * of its own.
 */
using Interfaces.Services.EncryptionKeys;

namespace TransceiverUtils.EncryptionKeys
{
    public class ProtectedEncryptionKeyAndVector : IProtectedEncryptionKeyAndVector
    {
        public byte[] Key { get; set; }

        public byte[] Vector { get; set; }
    }
}
