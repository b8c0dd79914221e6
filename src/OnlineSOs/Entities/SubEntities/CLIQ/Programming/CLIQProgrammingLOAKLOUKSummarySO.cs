/*
 * Groups three lists of identity and F-code pairs: key groups in LOAK, electronic keys in LOAK and
 * electronic keys in LOUK.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CLIQProgrammingLOAKLOUKSummarySO
    {
        public CLIQProgrammingLOAKLOUKSummarySO()
        {
            // All three lists start empty rather than null, but the public setters can still
            // replace them with any list or with null.
            KeyGroupsInLOAK = new List<CLIQLIdentityAndFCodeSO>();
            ElectronicKeysInLOAK = new List<CLIQLIdentityAndFCodeSO>();
            ElectronicKeysInLOUK = new List<CLIQLIdentityAndFCodeSO>();
        }

        [DataMember]
        public List<CLIQLIdentityAndFCodeSO> KeyGroupsInLOAK { get; set; }

        [DataMember]
        public List<CLIQLIdentityAndFCodeSO> ElectronicKeysInLOAK { get; set; }

        [DataMember]
        public List<CLIQLIdentityAndFCodeSO> ElectronicKeysInLOUK { get; set; }
    }
}
