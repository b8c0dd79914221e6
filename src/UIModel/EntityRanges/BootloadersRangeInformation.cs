using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of bootloaders of one type: the bounds asked for, the total there is, and the ones read.
    /// </summary>
    public class BootloadersRangeInformation : IBootloadersRangeInformation
    {
        public BootloaderType BootloaderType { get; set; }
        public int TotalBootloaders { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IBootloader> Bootloaders { get; } = new List<IBootloader>();
    }
}
