/*
 * Exposes one key and one initialization vector as byte arrays, together with the encryption mode
 * value needed to apply them.
 */
namespace Interfaces.Services.Security.ProtectedEncryptionInfoService
{
    public interface IProtectedEncryptionInfo
    {
        byte[] GetEncryptionKey();

        byte[] GetInitializationVector();

        Types.Services.Encryption.EncryptionMode GetEncriptionMode();
    }
}
