using Controls.Windows;
using ViewModels.EditConflict;

namespace Heimdal.Views.EditConflict
{
    public partial class VEditConflict : MoveableWindow
    {
        public VEditConflict(VMEditConflict viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
