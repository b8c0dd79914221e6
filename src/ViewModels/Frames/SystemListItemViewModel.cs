using Interfaces.Entities.Systems;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// A row of the system list.
    /// </summary>
    public class SystemListItemViewModel : ElementListItemViewModel
    {
        public SystemListItemViewModel(ISystem system)
            : base(system.ID)
        {
            System = system;
        }

        public ISystem System { get; }

        public string SystemNo => System.SystemNo;

        public string Project => System.Project;
    }
}
