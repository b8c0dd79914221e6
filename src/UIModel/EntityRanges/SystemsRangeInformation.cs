using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of systems: the bounds asked for, the total there is, and the items read.
    /// </summary>
    public class SystemsRangeInformation : ISystemsRangeInformation
    {
        public SystemsRangeInformation(int rangeFrom, int rangeTo, int totalSystems)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalSystems = totalSystems;
        }

        public int TotalSystems { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<ISystem> Systems { get; } = new List<ISystem>();
    }
}
