using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card of a remote electronic product.
    /// </summary>
    public class VMRemoteElectronicProductCard : VMBase
    {
    }
}
