using Controls.Windows;
using ViewModels.Setup;

namespace Heimdal.Views.Setup
{
    public partial class VDCSSettings : MoveableWindow
    {
        public VDCSSettings(VMDCSSettings vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
