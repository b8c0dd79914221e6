using Controls.Windows;
using ViewModels.Order;

namespace Heimdal.Views.Order
{
    public partial class VOpenSystemByOrderIdCard : MoveableWindow
    {
        public VOpenSystemByOrderIdCard(VmOpenSystemByOrderIdCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
