using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.Lists
{
    /// <summary>
    /// Plainest frame over the C key list of the active system.
    /// </summary>
    public partial class FrameSimpleCKeyList : UserControl
    {
        public FrameSimpleCKeyList(VMFCKeyList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
