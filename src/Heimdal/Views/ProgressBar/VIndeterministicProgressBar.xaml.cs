using Controls.Windows;
using ViewModels.ProgressBar;

namespace Heimdal.Views.ProgressBar
{
    public partial class VIndeterministicProgressBar : MoveableWindow
    {
        public VIndeterministicProgressBar(VMIndeterministicProgressBar viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
