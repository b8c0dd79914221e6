using Controls.Windows;

namespace Heimdal.Views.Maintenance.ProgressStatus
{
    public partial class VSystemUpdatingInfoCard : MoveableWindow
    {
        public VSystemUpdatingInfoCard()
        {
            InitializeComponent();
        }
    }
}
