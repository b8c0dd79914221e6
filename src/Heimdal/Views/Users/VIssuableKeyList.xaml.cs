using Controls.Windows;

namespace Heimdal.Views.Users
{
    public partial class VIssuableKeyList : MoveableWindow
    {
        public VIssuableKeyList()
        {
            InitializeComponent();
        }
    }
}
