using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of electronic keys: the bounds asked for, the total there is, and the keys read.
    /// </summary>
    public class ElectronicKeysRangeInformation : IElectronicKeysRangeInformation
    {
        public ElectronicKeysRangeInformation(int rangeFrom, int rangeTo, int totalElectronicKeys)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalElectronicKeys = totalElectronicKeys;
        }

        public int TotalElectronicKeys { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IElectronicKey> ElectronicKeys { get; } = new List<IElectronicKey>();
    }
}
