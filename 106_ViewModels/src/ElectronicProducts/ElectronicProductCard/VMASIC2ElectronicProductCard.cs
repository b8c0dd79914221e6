using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card of an ASIC2 electronic product.
    /// </summary>
    public class VMASIC2ElectronicProductCard : VMBase
    {
    }
}
