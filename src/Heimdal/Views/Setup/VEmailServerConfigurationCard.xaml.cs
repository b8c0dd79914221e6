using Controls.Windows;
using ViewModels.Setup;

namespace Heimdal.Views.Setup
{
    public partial class VEmailServerConfigurationCard : MoveableWindow
    {
        public VEmailServerConfigurationCard(VMEmailServerConfigurationCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
