/*
 * Returns one slice of firmwares of a given type. The slice comes with a total count and the
 * RangeFrom and RangeTo bounds. No code here ties the list length to the bounds or the total, so
 * whoever fills the reply must keep them consistent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;

namespace OnlineSOs.Replies.Firmwares
{
    [DataContract]
    public class GetFirmwaresRangeByTypeServerReply
    {
        /// <summary>
        /// Only the list is initialized; the type, the total and both bounds start at their
        /// defaults until the sender sets them.
        /// </summary>
        public GetFirmwaresRangeByTypeServerReply()
        {
            this.Firmwares = new List<FirmwareSO>();
        }

        [DataMember]
        public FirmwareTypeSO FirmwareType { get; set; }

        [DataMember]
        public int TotalFirmwares { get; set; }

        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public List<FirmwareSO> Firmwares { get; set; }
    }
}
