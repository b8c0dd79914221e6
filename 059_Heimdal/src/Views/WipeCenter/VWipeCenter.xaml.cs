using Controls.Windows;

namespace Heimdal.Views.WipeCenter
{
    public partial class VWipeCenter : MoveableWindow
    {
        public VWipeCenter()
        {
            InitializeComponent();
        }
    }
}
