using Controls.Windows;
using ViewModels.ElectronicInformation;

namespace Heimdal.Views.ElectronicInformation
{
    public partial class VElectronicInformation : MoveableWindow
    {
        public VElectronicInformation(VMElectronicInformation viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
