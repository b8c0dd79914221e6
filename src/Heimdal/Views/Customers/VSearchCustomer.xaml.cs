using Controls.Windows;
using ViewModels.Customers;

namespace Heimdal.Views.Customers
{
    public partial class VSearchCustomer : MoveableWindow
    {
        public VSearchCustomer(VMSearchCustomer vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
