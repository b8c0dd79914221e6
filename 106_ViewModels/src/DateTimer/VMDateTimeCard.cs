using ViewModels.Base;

namespace ViewModels.DateTimer
{
    /// <summary>
    /// View model of the date and time card.
    /// </summary>
    public class VMDateTimeCard : VMBase
    {
    }
}
