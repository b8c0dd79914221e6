using System.Windows.Controls;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimplePreSelectedElectronicProductsCard : UserControl
    {
        public FrameSimplePreSelectedElectronicProductsCard(VMPreSelectedElectronicProductsCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
