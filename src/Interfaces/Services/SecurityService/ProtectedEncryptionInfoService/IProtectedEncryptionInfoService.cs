/*
 * Creates four purpose-specific key-and-vector pairs in one asynchronous call: generic, secure
 * firmware fixed, launcher source and functionality. Each is then read back synchronously as an
 * IProtectedEncryptionInfo. A fifth getter returns database keys, which have no matching parameter
 * in the create call.
 */
using Interfaces.Services.Security.ProtectedEncryptionInfoService;
using System.Threading.Tasks;

namespace Interfaces.Services.SecurityService.ProtectedEncryptionInfoService
{
    public interface IProtectedEncryptionInfoService
    {
        /// <summary>
        /// Arguments come in key-then-vector order for each purpose, and all eight are plain byte
        /// arrays. Swapping a pair or moving it to another purpose still compiles but stores the
        /// wrong value.
        /// </summary>
        Task CreateEncryptionKeysAndVectorsAsync(
            byte[] genericEncryptionKey, byte[] genericEncryptionVector,
            byte[] secureFirmwareFixedKFwEncryptionKey, byte[] secureFirmwareFixedKFwEncryptionVector,
            byte[] launcherSourceEncryptionKey, byte[] launcherSourceEncryptionVector,
            byte[] functionalityEncryptionKey, byte[] functionalityEncryptionVector);

        IProtectedEncryptionInfo GetDatabaseKeysForAES();

        IProtectedEncryptionInfo GetGenericProtectedEncryptionInfoForAES();

        IProtectedEncryptionInfo GetFunctionalityKeysForAES();

        IProtectedEncryptionInfo GetSecureFirmwareFixedKFwEncryptionKey();

        IProtectedEncryptionInfo GetLauncherSourceKeysForAES();
    }
}
