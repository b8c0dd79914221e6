/*
 * One range of electronic products filtered by ElectronicProductType, with total count, range
 * bounds and a list that has no setter, so callers fill it in place.
 */
using System.Collections.Generic;

using Interfaces.Entities.ElectronicProducts;

using Types.ElectronicProducts.ElectronicProductList;

namespace Interfaces.Entities.EntityRanges
{
    public interface IElectronicProductsRangeInformation
    {
        // Filters.
        ElectronicProductType ElectronicProductType { set; get; }

        int TotalElectronicProducts { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IElectronicProduct> ElectronicProducts { get; }
    }
}
