using System.Windows.Input;
using OnlineSOs.Enumerations;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// One field of a list's sorting bar: its name, the mode the list is sorted by it in (null when
    /// the list is not sorted by it) and the command that sorts by it.
    /// </summary>
    public interface ISortingItem
    {
        string Name { get; }

        SortingMode? Mode { get; }

        ICommand Command { get; }
    }
}
