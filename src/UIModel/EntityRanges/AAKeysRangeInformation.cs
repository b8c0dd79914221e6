using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of AA keys: the bounds asked for, the total there is, and the items read.
    /// </summary>
    public class AAKeysRangeInformation : IAAKeysRangeInformation
    {
        public AAKeysRangeInformation(int rangeFrom, int rangeTo, int totalKeys)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalKeys = totalKeys;
        }

        public int TotalKeys { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IAAKey> Keys { get; } = new List<IAAKey>();
    }
}
