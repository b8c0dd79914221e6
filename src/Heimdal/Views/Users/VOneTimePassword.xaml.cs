using Controls.Windows;

namespace Heimdal.Views.Users
{
    public partial class VOneTimePassword : MoveableWindow
    {
        public VOneTimePassword()
        {
            InitializeComponent();
        }
    }
}
