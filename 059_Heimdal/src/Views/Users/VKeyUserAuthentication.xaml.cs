using Controls.Windows;

namespace Heimdal.Views.Users
{
    public partial class VKeyUserAuthentication : MoveableWindow
    {
        public VKeyUserAuthentication()
        {
            InitializeComponent();
        }
    }
}
