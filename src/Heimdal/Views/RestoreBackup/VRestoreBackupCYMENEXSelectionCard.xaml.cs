using Controls.Windows;
using ViewModels.RestoreBackup;

namespace Heimdal.Views.RestoreBackup
{
    public partial class VRestoreBackupCYMENEXSelectionCard : MoveableWindow
    {
        public VRestoreBackupCYMENEXSelectionCard(VMRestoreBackupCYMENEXSelectionCard viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
