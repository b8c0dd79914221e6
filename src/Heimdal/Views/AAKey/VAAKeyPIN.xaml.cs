using Controls.Windows;

namespace Heimdal.Views.AAKey
{
    public partial class VAAKeyPIN : MoveableWindow
    {
        public VAAKeyPIN()
        {
            InitializeComponent();
        }
    }
}
