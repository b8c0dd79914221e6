using System.Windows.Controls;

namespace Heimdal.Frames.Cards.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleElectronicInformationCard : UserControl
    {
        public FrameSimpleElectronicInformationCard()
        {
            InitializeComponent();
        }
    }
}
