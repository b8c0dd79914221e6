/*
 * Wraps the firmwares that can be assigned to an electronic product in one list. The constructor
 * starts the list empty, so a product with no candidates gets an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Firmwares
{
    [DataContract]
    public class GetElectronicProductAssignableFirmwaresServerReply
    {
        [DataMember]
        public List<FirmwareSO> AssignableFirmwares { get; set; }

        public GetElectronicProductAssignableFirmwaresServerReply()
        {
            AssignableFirmwares = new List<FirmwareSO>();
        }
    }
}
