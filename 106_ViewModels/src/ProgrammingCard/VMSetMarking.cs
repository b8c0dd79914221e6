using ViewModels.Base;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// View model of the window that sets the marking of an element.
    /// </summary>
    public class VMSetMarking : VMBase
    {
    }
}
