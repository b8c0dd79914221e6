using Controls.Windows;

namespace Heimdal.Views.Customers
{
    public partial class VSearchCustomer : MoveableWindow
    {
        public VSearchCustomer()
        {
            InitializeComponent();
        }
    }
}
