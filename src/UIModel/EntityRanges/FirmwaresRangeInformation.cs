using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of firmwares of one type: the bounds asked for, the total there is, and the ones read.
    /// </summary>
    public class FirmwaresRangeInformation : IFirmwaresRangeInformation
    {
        public FirmwareType FirmwareType { get; set; }
        public int TotalFirmwares { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IFirmware> Firmwares { get; } = new List<IFirmware>();
    }
}
