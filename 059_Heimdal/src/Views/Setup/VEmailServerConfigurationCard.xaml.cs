using Controls.Windows;

namespace Heimdal.Views.Setup
{
    public partial class VEmailServerConfigurationCard : MoveableWindow
    {
        public VEmailServerConfigurationCard()
        {
            InitializeComponent();
        }
    }
}
