using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of electronic products of one type: the bounds asked for, the total there is, and the ones read.
    /// </summary>
    public class ElectronicProductsRangeInformation : IElectronicProductsRangeInformation
    {
        public ElectronicProductType ElectronicProductType { get; set; }
        public int TotalElectronicProducts { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IElectronicProduct> ElectronicProducts { get; } = new List<IElectronicProduct>();
    }
}
