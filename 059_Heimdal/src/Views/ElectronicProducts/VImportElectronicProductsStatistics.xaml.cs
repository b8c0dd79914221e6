using Controls.Windows;

namespace Heimdal.Views.ElectronicProducts
{
    public partial class VImportElectronicProductsStatistics : MoveableWindow
    {
        public VImportElectronicProductsStatistics()
        {
            InitializeComponent();
        }
    }
}
