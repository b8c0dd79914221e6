/*
 * Request carrying key IDs for a dynamic full access check within one system.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    [DataContract]
    public class NeedsToRemoveDynamicFullAccessesServerMessage : ServerMessageWithSystemIdentitySo {
        [DataMember]
        public int[] KeyIds { get; set; }
    }
}
