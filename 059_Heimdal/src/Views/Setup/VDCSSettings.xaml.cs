using Controls.Windows;

namespace Heimdal.Views.Setup
{
    public partial class VDCSSettings : MoveableWindow
    {
        public VDCSSettings()
        {
            InitializeComponent();
        }
    }
}
