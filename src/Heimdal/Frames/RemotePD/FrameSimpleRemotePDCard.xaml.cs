using System.Windows.Controls;

namespace Heimdal.Frames.RemotePD
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleRemotePDCard : UserControl
    {
        public FrameSimpleRemotePDCard()
        {
            InitializeComponent();
        }
    }
}
