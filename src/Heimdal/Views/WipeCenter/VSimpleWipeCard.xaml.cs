using Controls.Windows;
using ViewModels.WipeCenter;

namespace Heimdal.Views.WipeCenter
{
    public partial class VSimpleWipeCard : MoveableWindow
    {
        public VSimpleWipeCard(VMSimpleWipeCard viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
