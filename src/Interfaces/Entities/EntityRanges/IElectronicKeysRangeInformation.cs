/*
 * One range of electronic keys: total count, RangeFrom and RangeTo bounds and a get-only list of
 * IElectronicKey entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.Systems;

namespace Interfaces.Entities.EntityRanges
{
    public interface IElectronicKeysRangeInformation
    {
        int TotalElectronicKeys { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IElectronicKey> ElectronicKeys { get; }
    }
}
