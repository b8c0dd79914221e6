using Controls.Windows;
using ViewModels.WipeCenter;

namespace Heimdal.Views.WipeCenter
{
    public partial class VWipeCenter : MoveableWindow
    {
        public VWipeCenter(VMWipeCenter viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
