using Controls.Windows;

namespace Heimdal.Views.PDs
{
    public partial class VPDSetupCard : MoveableWindow
    {
        public VPDSetupCard()
        {
            InitializeComponent();
        }
    }
}
