/*
 * One range of AA keys: total count, RangeFrom and RangeTo bounds and a get-only list of keys.
 */
using System.Collections.Generic;

using Interfaces.Entities.General;

namespace Interfaces.Entities.EntityRanges
{
    public interface IAAKeysRangeInformation
    {
        int TotalKeys { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IAAKey> Keys { get; }
    }
}
