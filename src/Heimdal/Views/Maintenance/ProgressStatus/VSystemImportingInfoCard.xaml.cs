using Controls.Windows;

namespace Heimdal.Views.Maintenance.ProgressStatus
{
    public partial class VSystemImportingInfoCard : MoveableWindow
    {
        public VSystemImportingInfoCard()
        {
            InitializeComponent();
        }
    }
}
