using Controls.Windows;
using ViewModels.ElectronicProducts.PDSetup;

namespace Heimdal.Views.PDs
{
    public partial class VPDSetupCard : MoveableWindow
    {
        public VPDSetupCard(VMPDSetupCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
