using System.Windows.Controls;
using ViewModels.Base;

namespace Heimdal.Frames.KeyList
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameElementsWithGrouping : UserControl
    {
        public FrameElementsWithGrouping(VMLanguage vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
