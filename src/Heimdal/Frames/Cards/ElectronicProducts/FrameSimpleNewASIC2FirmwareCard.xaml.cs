using System.Windows.Controls;
using ViewModels.ElectronicProducts.FirmwareCard;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleNewASIC2FirmwareCard : UserControl
    {
        public FrameSimpleNewASIC2FirmwareCard(VMFirmwareCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
