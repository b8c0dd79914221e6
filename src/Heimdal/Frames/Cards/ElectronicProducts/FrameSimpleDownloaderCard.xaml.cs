using System.Windows.Controls;
using ViewModels.ElectronicProducts.DownloaderCard;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleDownloaderCard : UserControl
    {
        public FrameSimpleDownloaderCard(VMDownloaderCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
