/*
 * Serializable pair saying which kind of authentication is used, with its protected PIN or PUK
 * value.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class AuthenticationData
    {
        [DataMember]
        public AuthenticationType AuthenticationType { get; set; }

        [DataMember]
        public ProtectedStringSerializable PinOrPukValue { get; set; }
    }
}
