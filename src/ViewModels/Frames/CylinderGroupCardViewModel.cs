using Commands.Base;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// The card of the cylinder group selected in the group list: its name and cylinder count.
    /// </summary>
    public class CylinderGroupCardViewModel : NotifyPropertyChangedBase
    {
        private ICylinderGroupListItemViewModel _cylinderGroup;

        public ICylinderGroupListItemViewModel CylinderGroup
        {
            get => _cylinderGroup;
            private set => SetField(ref _cylinderGroup, value);
        }

        public string Name => CylinderGroup?.Name;

        public int CylinderCount => CylinderGroup?.CylinderCount ?? 0;

        public void SetCylinderGroup(ICylinderGroupListItemViewModel cylinderGroup)
        {
            CylinderGroup = cylinderGroup;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(CylinderCount));
        }
    }
}
