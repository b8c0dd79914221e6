using Controls.Windows;
using ViewModels.SetupOptions;

namespace Heimdal.Views.Setup
{
    public partial class VSetupOptions : MoveableWindow
    {
        public VSetupOptions(VMSetupOptions vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
