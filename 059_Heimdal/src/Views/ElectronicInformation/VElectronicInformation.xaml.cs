using Controls.Windows;

namespace Heimdal.Views.ElectronicInformation
{
    public partial class VElectronicInformation : MoveableWindow
    {
        public VElectronicInformation()
        {
            InitializeComponent();
        }
    }
}
