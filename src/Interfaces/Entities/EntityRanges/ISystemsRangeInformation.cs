/*
 * One range of systems: total count, RangeFrom and RangeTo bounds and a get-only list of ISystem
 * entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.Systems;

namespace Interfaces.Entities.EntityRanges
{
    public interface ISystemsRangeInformation
    {
        int TotalSystems { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<ISystem> Systems { get; }
    }
}
