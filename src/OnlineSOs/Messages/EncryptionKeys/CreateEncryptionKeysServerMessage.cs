/*
 * A data contract holding four key and vector pairs as byte arrays. The members are public fields
 * rather than properties, and the empty constructor leaves every array null.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.EncryptionKeys
{
    [DataContract]
    public class CreateEncryptionKeysServerMessage
    {
        /// <summary>
        /// This one DataMember attribute covers all eight fields in the declaration, so each of
        /// them is serialized.
        /// </summary>
        [DataMember]
        public byte[] GenericEncryptionKey, GenericEncryptionVector,
                        SecureFirmwareFixedKFwEncryptionKey, SecureFirmwareFixedKFwEncryptionVector,
                        FunctionalityEncryptionKey, FunctionalityEncryptionVector,
                        LauncherSourceEncryptionKey, LauncherSourceEncryptionVector;

        public CreateEncryptionKeysServerMessage() { }
    }
}
