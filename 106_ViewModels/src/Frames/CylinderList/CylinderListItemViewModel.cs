using Commands.Base;
using Interfaces.Entities.Systems.Cylinders;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A cylinder row; refilled from the cylinder when it is updated or programmed.
    /// </summary>
    public class CylinderListItemViewModel : NotifyPropertyChangedBase, IFilterableListBoxItem
    {
        private string _highlightText;

        public CylinderListItemViewModel(ICylinder cylinder)
        {
            Id = cylinder.ID;
            Identity = new IntIdentity(Id);
            FillFrom(cylinder);
        }

        public int Id { get; }

        public ICylinder Cylinder { get; private set; }

        public string Name => Cylinder.Name;

        public string Marking => Cylinder.Marking;

        public string HighlightText
        {
            get => _highlightText;
            set
            {
                _highlightText = value;
                OnPropertyChanged();
            }
        }

        public IListBoxItemId Identity { get; }

        public void FillFrom(ICylinder cylinder)
        {
            Cylinder = cylinder;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Marking));
        }
    }
}
