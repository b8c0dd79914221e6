/*
 * Paged range request for cylinders. It inherits the token, installation and system IDs and paging
 * from GetElementRangeBySystemServerMessage, and adds a CylinderArrangement.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class GetCylinderRangeBySystemServerMessage : GetElementRangeBySystemServerMessage
    {
        [DataMember] public CylinderArrangement Arrangement { get; set; }
    }
}
