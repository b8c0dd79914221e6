using System.Runtime.Serialization;
using OnlineSOs.Enumerations.KeyAccesses;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Heads the access list of one key of a system.
    /// </summary>
    [DataContract]
    public class KeyAccessesSO : SystemEntityBase
    {
        [DataMember]
        public KeyTypeAccessesSO KeyType { get; set; }

        [DataMember]
        public int IDKey { get; set; }
    }

    /// <summary>
    /// A node of the key access list as the client shows it: its state and the window of
    /// electronic keys to load under it.
    /// </summary>
    [DataContract]
    public class KeyAccessesNodeSO
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public KeyAccessNodeStatusSO NodeStatus { get; set; }

        [DataMember]
        public int FromElecKey { get; set; }

        [DataMember]
        public int NumRecords { get; set; }
    }
}
