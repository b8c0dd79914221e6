using Controls.Windows;

namespace Heimdal.Views.Maintenance.ProgressStatus
{
    public partial class VSystemExportingInfoCard : MoveableWindow
    {
        public VSystemExportingInfoCard()
        {
            InitializeComponent();
        }
    }
}
