using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.Lists
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameSimpleCylinderList : UserControl
    {
        public FrameSimpleCylinderList(VMFCylinderList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
