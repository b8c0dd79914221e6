using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.UI.Systems;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of the systems to transfer: the bounds, the total there is, and the rows read.
    /// </summary>
    public class SystemsToTransferRangeInformation : ISystemsToTransferRangeInformation
    {
        public SystemsToTransferRangeInformation(int rangeFrom, int rangeTo, int totalSystems)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalSystems = totalSystems;
        }

        public int TotalSystems { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<ISystemToTransferListItem> Systems { get; } = new List<ISystemToTransferListItem>();
    }
}
