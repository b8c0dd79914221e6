using Controls.Windows;

namespace Heimdal.Views.PDs
{
    public partial class VRPDAuthenticator : MoveableWindow
    {
        public VRPDAuthenticator()
        {
            InitializeComponent();
        }
    }
}
