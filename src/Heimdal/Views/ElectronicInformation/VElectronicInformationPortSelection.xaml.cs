using Controls.Windows;
using ViewModels.ElectronicInformation;

namespace Heimdal.Views.ElectronicInformation
{
    public partial class VElectronicInformationPortSelection : MoveableWindow
    {
        public VElectronicInformationPortSelection(VMElectronicInformationPortSelection viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
