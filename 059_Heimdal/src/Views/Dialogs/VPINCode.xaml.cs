using Controls.Windows;

namespace Heimdal.Views.Dialogs
{
    public partial class VPINCode : MoveableWindow
    {
        public VPINCode()
        {
            InitializeComponent();
        }
    }
}
