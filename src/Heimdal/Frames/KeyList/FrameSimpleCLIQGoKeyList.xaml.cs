using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.KeyList
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameSimpleCLIQGoKeyList : UserControl
    {
        public FrameSimpleCLIQGoKeyList(VMFCLIQGoKeyList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
