using ViewModels.Base;

namespace ViewModels.DateTimer
{
    /// <summary>
    /// View model of the time card.
    /// </summary>
    public class VMTimeCard : VMBase
    {
    }
}
