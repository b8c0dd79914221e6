using Controls.Windows;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Heimdal.Views.ElectronicProducts
{
    public partial class VExportElectronicProductsOptions : MoveableWindow
    {
        public VExportElectronicProductsOptions(VMExportElectronicProductsOptions vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
