/*
 * Pairs an F code with a group/ID identity.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CLIQLIdentityAndFCodeSO
    {
        public CLIQLIdentityAndFCodeSO()
        {
        }

        [DataMember]
        public CLIQFCodeSO CLIQFCode { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }
    }
}
