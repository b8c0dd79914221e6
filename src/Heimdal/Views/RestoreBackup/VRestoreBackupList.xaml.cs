using Controls.Windows;
using ViewModels.RestoreBackup;

namespace Heimdal.Views.RestoreBackup
{
    public partial class VRestoreBackupList : MoveableWindow
    {
        public VRestoreBackupList(VMRestoreBackupList viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
