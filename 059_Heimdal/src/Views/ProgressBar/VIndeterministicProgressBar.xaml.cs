using Controls.Windows;

namespace Heimdal.Views.ProgressBar
{
    public partial class VIndeterministicProgressBar : MoveableWindow
    {
        public VIndeterministicProgressBar()
        {
            InitializeComponent();
        }
    }
}
