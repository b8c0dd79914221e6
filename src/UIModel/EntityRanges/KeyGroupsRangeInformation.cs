using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of key groups: the bounds asked for, the totals there are, and the groups read.
    /// </summary>
    public class KeyGroupsRangeInformation : IKeyGroupsRangeInformation
    {
        public KeyGroupsRangeInformation(int rangeFrom, int rangeTo, int totalKeyGroups, int totalElectronicKeys)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalKeyGroups = totalKeyGroups;
            TotalElectronicKeys = totalElectronicKeys;
        }

        public int TotalKeyGroups { get; set; }
        public int TotalElectronicKeys { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IKeyGroup> KeyGroups { get; } = new List<IKeyGroup>();
    }
}
