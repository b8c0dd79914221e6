using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Types.Entities.CLIQ;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of remote programming devices of one type: the bounds asked for, the total there is, and the ones read.
    /// </summary>
    public class RemotePDsRangeInformation : IRemotePDsRangeInformation
    {
        public RemotePDType RemotePDType { get; set; }
        public int TotalRemotePDs { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IRemotePD> RemotePDs { get; } = new List<IRemotePD>();
    }
}
