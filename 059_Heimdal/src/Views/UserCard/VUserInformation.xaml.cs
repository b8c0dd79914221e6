using Controls.Windows;

namespace Heimdal.Views.UserCard
{
    public partial class VUserInformation : MoveableWindow
    {
        public VUserInformation()
        {
            InitializeComponent();
        }
    }
}
