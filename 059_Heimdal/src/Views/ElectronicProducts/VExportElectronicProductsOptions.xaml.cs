using Controls.Windows;

namespace Heimdal.Views.ElectronicProducts
{
    public partial class VExportElectronicProductsOptions : MoveableWindow
    {
        public VExportElectronicProductsOptions()
        {
            InitializeComponent();
        }
    }
}
