/*
 * One range of bootloaders filtered by BootloaderType, with total, bounds and a get-only list
 * whose contents can still be changed.
 */
using System.Collections.Generic;

using Interfaces.Entities.ElectronicProducts;

using Types.Entities.ElectronicProducts;

namespace Interfaces.Entities.EntityRanges
{
    public interface IBootloadersRangeInformation
    {
        // Filters.
        BootloaderType BootloaderType { set; get; }

        int TotalBootloaders { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IBootloader> Bootloaders { get; }
    }
}
