using ViewModels.Dialogs;

namespace Heimdal.Views.Dialogs
{
    public partial class VConfirmOperation : Controls.Windows.MoveableWindow
    {
        public VConfirmOperation(VMConfirmOperation viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
