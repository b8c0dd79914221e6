using Controls.Windows;

namespace Heimdal.Views.ElectronicInformation
{
    public partial class VElectronicInformationPortSelection : MoveableWindow
    {
        public VElectronicInformationPortSelection()
        {
            InitializeComponent();
        }
    }
}
