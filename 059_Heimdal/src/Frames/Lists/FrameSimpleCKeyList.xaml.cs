using System.Windows.Controls;

namespace Heimdal.Frames.Lists
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleCKeyList : UserControl
    {
        public FrameSimpleCKeyList()
        {
            InitializeComponent();
        }
    }
}
