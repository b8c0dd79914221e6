using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of C keys: the bounds asked for, the total there is, and the keys read.
    /// </summary>
    public class CKeysRangeInformation : ICKeysRangeInformation
    {
        public CKeysRangeInformation(int rangeFrom, int rangeTo, int totalCKeys)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalCKeys = totalCKeys;
        }

        public int TotalCKeys { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<ICKey> CKeys { get; } = new List<ICKey>();
    }
}
