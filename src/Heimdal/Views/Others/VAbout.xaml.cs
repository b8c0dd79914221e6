using Controls.Windows;
using ViewModels.About;

namespace Heimdal.Views.Others
{
    public partial class VAbout : MoveableWindow
    {
        public VAbout(VMAbout vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
