using Controls.Windows;

namespace Heimdal.Views.RestoreBackup
{
    public partial class VRestoreBackupList : MoveableWindow
    {
        public VRestoreBackupList()
        {
            InitializeComponent();
        }
    }
}
