using Controls.Windows;

namespace Heimdal.Views.General
{
    public partial class VAddressInfo : MoveableWindow
    {
        public VAddressInfo()
        {
            InitializeComponent();
        }
    }
}
