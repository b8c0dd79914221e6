using System.Windows.Controls;

namespace Heimdal.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleFirmwareList : UserControl
    {
        public FrameSimpleFirmwareList()
        {
            InitializeComponent();
        }
    }
}
