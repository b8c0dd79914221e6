/*
 * One range of CKeys: total count, RangeFrom and RangeTo bounds and a get-only list.
 */
using System.Collections.Generic;

using Interfaces.Entities.Systems;

namespace Interfaces.Entities.EntityRanges
{
    public interface ICKeysRangeInformation
    {
        int TotalCKeys { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<ICKey> CKeys { get; }
    }
}
