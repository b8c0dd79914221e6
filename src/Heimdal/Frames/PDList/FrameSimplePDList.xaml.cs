using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.PDList
{
    /// <summary>
    /// Plainest frame of the programming device list of the active system.
    /// </summary>
    public partial class FrameSimplePDList : UserControl
    {
        public FrameSimplePDList(VMFPDList viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
