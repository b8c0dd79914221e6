using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.RemotePD
{
    /// <summary>
    /// Plainest frame of the remote programming devices of the active system.
    /// </summary>
    public partial class FrameSimpleRemotePDList : UserControl
    {
        public FrameSimpleRemotePDList(VMFRemotePDList viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
