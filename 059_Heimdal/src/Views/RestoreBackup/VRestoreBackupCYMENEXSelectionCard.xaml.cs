using Controls.Windows;

namespace Heimdal.Views.RestoreBackup
{
    public partial class VRestoreBackupCYMENEXSelectionCard : MoveableWindow
    {
        public VRestoreBackupCYMENEXSelectionCard()
        {
            InitializeComponent();
        }
    }
}
