using Controls.Windows;

namespace Heimdal.Views.Setup
{
    public partial class VCertificateSelectionCard : MoveableWindow
    {
        public VCertificateSelectionCard()
        {
            InitializeComponent();
        }
    }
}
