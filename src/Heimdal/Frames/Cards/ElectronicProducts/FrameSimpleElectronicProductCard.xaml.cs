using System.Windows.Controls;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleElectronicProductCard : UserControl
    {
        public FrameSimpleElectronicProductCard(VMASIC2ElectronicProductCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
