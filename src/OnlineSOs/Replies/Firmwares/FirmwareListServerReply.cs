/*
 * Returns firmwares to the client as one list. The constructor starts it empty, so an empty result
 * holds an empty list instead of null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Firmwares
{
    [DataContract]
    public class FirmwareListServerReply
    {
        [DataMember]
        public List<FirmwareSO> Firmwares;

        public FirmwareListServerReply()
        {
            this.Firmwares = new List<FirmwareSO>();
        }
    }
}
