using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card that selects an electronic product.
    /// </summary>
    public class VMElectronicProductSelectionCard : VMBase
    {
    }
}
