using Controls.Windows;
using ViewModels.Users;

namespace Heimdal.Views.Users
{
    public partial class VKeyPukUserAuthentication : MoveableWindow
    {
        public VKeyPukUserAuthentication(VMKeyPukUserAuthentication vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
