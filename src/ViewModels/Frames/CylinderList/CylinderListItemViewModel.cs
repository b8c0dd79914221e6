using Interfaces.Entities.Systems.Cylinders;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A cylinder row; refilled from the cylinder when it is updated or programmed.
    /// </summary>
    public class CylinderListItemViewModel : ElementListItemViewModel
    {
        public CylinderListItemViewModel(ICylinder cylinder)
            : base(cylinder.ID)
        {
            FillFrom(cylinder);
        }

        public ICylinder Cylinder { get; private set; }

        public string Name => Cylinder.Name;

        public string Marking => Cylinder.Marking;

        public void FillFrom(ICylinder cylinder)
        {
            Cylinder = cylinder;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Marking));
        }
    }
}
