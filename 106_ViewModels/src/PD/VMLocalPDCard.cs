using ViewModels.Base;

namespace ViewModels.PD
{
    /// <summary>
    /// View model of the card of a local programming device.
    /// </summary>
    public class VMLocalPDCard : VMBase
    {
    }
}
