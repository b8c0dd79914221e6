using Controls.Windows;

namespace Heimdal.Views.Others
{
    public partial class VLicenseViewer : MoveableWindow
    {
        public VLicenseViewer()
        {
            InitializeComponent();
        }
    }
}
