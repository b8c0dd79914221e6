using System.Windows.Controls;

namespace Heimdal.Frames.Index
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameActionPanels : UserControl
    {
        public FrameActionPanels()
        {
            InitializeComponent();
        }
    }
}
