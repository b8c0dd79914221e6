using ViewModels.Base;

namespace ViewModels.Misc
{
    /// <summary>
    /// View model of the card of contact information items.
    /// </summary>
    public class VMContactInformationItemsCard : VMBase
    {
    }
}
