using System.Windows.Controls;
using ViewModels.Backups;

namespace Heimdal.Frames.Cards
{
    /// <summary>
    /// Plainest frame: its data context is the backups frame's view model.
    /// </summary>
    public partial class FrameSimpleAutomaticBackupSettings : UserControl
    {
        public FrameSimpleAutomaticBackupSettings(VMAutomaticBackupSettings vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
