/*
 * Paged range request for keys that adds a KeysArrangement to the inherited paging fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class GetKeyRangeBySystemServerMessage : GetElementRangeBySystemServerMessage
    {
        [DataMember] public KeysArrangement Arrangement { get; set; }
    }
}
