using Controls.Windows;

namespace Heimdal.Views.WipeCenter
{
    public partial class VSimpleWipeCard : MoveableWindow
    {
        public VSimpleWipeCard()
        {
            InitializeComponent();
        }
    }
}
