using Controls.Windows;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Heimdal.Views.ElectronicProducts
{
    public partial class VImportElectronicProductsStatistics : MoveableWindow
    {
        public VImportElectronicProductsStatistics(VMImportElectronicProductsStatistics vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
