using System.Windows.Controls;
using ViewModels.ElectronicProducts.BootloaderCard;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleNewBootloaderCard : UserControl
    {
        public FrameSimpleNewBootloaderCard(VMBootloaderCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
