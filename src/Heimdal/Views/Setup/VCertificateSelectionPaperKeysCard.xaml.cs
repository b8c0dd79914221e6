using Controls.Windows;

namespace Heimdal.Views.Setup
{
    public partial class VCertificateSelectionPaperKeysCard : MoveableWindow
    {
        public VCertificateSelectionPaperKeysCard()
        {
            InitializeComponent();
        }
    }
}
