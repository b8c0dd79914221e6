using Controls.Windows;
using ViewModels.Maintenance;

namespace Heimdal.Views.Maintenance.MaintenanceList
{
    public partial class VMaintenanceList : MoveableWindow
    {
        public VMaintenanceList(VMMaintenanceList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
