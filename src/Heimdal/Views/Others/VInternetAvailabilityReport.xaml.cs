using Controls.Windows;

namespace Heimdal.Views.Others
{
    public partial class VInternetAvailabilityReport : MoveableWindow
    {
        public VInternetAvailabilityReport()
        {
            InitializeComponent();
        }
    }
}
