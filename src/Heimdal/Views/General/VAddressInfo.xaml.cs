using Controls.Windows;
using ViewModels.General;

namespace Heimdal.Views.General
{
    public partial class VAddressInfo : MoveableWindow
    {
        public VAddressInfo(VMAddressInfo vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
