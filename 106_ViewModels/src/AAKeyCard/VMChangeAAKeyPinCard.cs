using ViewModels.Base;

namespace ViewModels.AAKeyCard
{
    /// <summary>
    /// View model of the card that changes the PIN of an AA key.
    /// </summary>
    public class VMChangeAAKeyPinCard : VMBase
    {
    }
}
