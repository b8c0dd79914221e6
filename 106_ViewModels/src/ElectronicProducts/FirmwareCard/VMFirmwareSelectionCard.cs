using ViewModels.Base;

namespace ViewModels.ElectronicProducts.FirmwareCard
{
    /// <summary>
    /// View model of the card that selects a firmware.
    /// </summary>
    public class VMFirmwareSelectionCard : VMBase
    {
    }
}
