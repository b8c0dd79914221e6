using Controls.Windows;

namespace Heimdal.Views.Maintenance.MaintenanceList
{
    public partial class VMaintenanceList : MoveableWindow
    {
        public VMaintenanceList()
        {
            InitializeComponent();
        }
    }
}
