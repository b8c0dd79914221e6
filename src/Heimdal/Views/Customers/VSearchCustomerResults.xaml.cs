using Controls.Windows;
using ViewModels.Customers;

namespace Heimdal.Views.Customers
{
    public partial class VSearchCustomerResults : MoveableWindow
    {
        public VSearchCustomerResults(VMSearchCustomerResults vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
