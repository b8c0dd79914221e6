using Controls.Windows;

namespace Heimdal.Views.Programming
{
    public partial class VPaperKeysCard : MoveableWindow
    {
        public VPaperKeysCard()
        {
            InitializeComponent();
        }
    }
}
