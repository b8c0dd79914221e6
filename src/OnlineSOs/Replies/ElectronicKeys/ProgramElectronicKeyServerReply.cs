/*
 * Serializable reply returning one electronic key. The constructor preloads an empty
 * ElectronicKeySO, so the member is non-null until replaced.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.ElectronicKeys
{
    [DataContract]
    public class ProgramElectronicKeyServerReply
    {
        public ProgramElectronicKeyServerReply()
        {
            ElectronicKey = new ElectronicKeySO();
        }

        [DataMember] public ElectronicKeySO ElectronicKey { get; set; }
    }
}
