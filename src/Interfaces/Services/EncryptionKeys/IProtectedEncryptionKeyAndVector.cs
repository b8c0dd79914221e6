/*
 * Holds an encryption key and a vector as byte arrays.
 */
using System;

namespace Interfaces.Services.EncryptionKeys
{
    public interface IProtectedEncryptionKeyAndVector
    {
        Byte[] Key { get; set; }
        Byte[] Vector { get; set; }
    }
}
