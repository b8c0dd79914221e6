using ViewModels.Base;

namespace ViewModels.ElectronicProducts.BootloaderCard
{
    /// <summary>
    /// View model of the card that selects a bootloader.
    /// </summary>
    public class VMBootloaderSelectionCard : VMBase
    {
    }
}
