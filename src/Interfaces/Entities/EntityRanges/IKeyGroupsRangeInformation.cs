/*
 * One range of key groups carrying two totals, for groups and for electronic keys, plus range
 * bounds and a get-only list.
 */
using System.Collections.Generic;

using Interfaces.Entities.Systems;

namespace Interfaces.Entities.EntityRanges
{
    public interface IKeyGroupsRangeInformation
    {
        int TotalKeyGroups { set; get; }
        int TotalElectronicKeys { set; get; }

        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IKeyGroup> KeyGroups { get; }
    }
}
