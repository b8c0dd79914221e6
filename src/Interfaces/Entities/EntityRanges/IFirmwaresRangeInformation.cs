/*
 * One range of firmwares filtered by FirmwareType, with total count, range bounds and a get-only
 * list of IFirmware entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.ElectronicProducts;

using Types.ElectronicProducts.Firmwares;

namespace Interfaces.Entities.EntityRanges
{
    public interface IFirmwaresRangeInformation
    {
        // Filters.
        FirmwareType FirmwareType { set; get; }

        int TotalFirmwares { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IFirmware> Firmwares { get; }
    }
}
