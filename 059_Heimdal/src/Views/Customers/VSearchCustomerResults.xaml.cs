using Controls.Windows;

namespace Heimdal.Views.Customers
{
    public partial class VSearchCustomerResults : MoveableWindow
    {
        public VSearchCustomerResults()
        {
            InitializeComponent();
        }
    }
}
