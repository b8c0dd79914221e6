using Controls.Windows;
using ViewModels.EditConflict;

namespace Heimdal.Views.EditConflict
{
    public partial class VEditConflictSimple : MoveableWindow
    {
        public VEditConflictSimple(VMEditConflict viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
