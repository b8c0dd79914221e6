using System.Windows.Controls;

namespace Heimdal.Frames.Cards
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleElectronicKeyCard : UserControl
    {
        public FrameSimpleElectronicKeyCard()
        {
            InitializeComponent();
        }
    }
}
