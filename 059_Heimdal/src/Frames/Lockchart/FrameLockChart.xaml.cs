using System.Windows.Controls;
using ViewModels.Lockchart;

namespace Heimdal.Frames.Lockchart
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameLockChart : UserControl
    {
        public FrameLockChart(VmLockchart vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
