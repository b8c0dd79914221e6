using System.Threading.Tasks;
using System.Windows.Controls;
using ViewModels.Lockchart;

namespace Heimdal.Frames.Lockchart
{
    /// <summary>
    /// Plainest frame over its view model, which decides whether the lock chart may be left.
    /// </summary>
    public partial class FrameLockChart : UserControl, ILeaveConfirmable
    {
        public FrameLockChart(VmLockchart vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        public Task<bool> CanLeave() => ((VmLockchart)DataContext).CanLeave();
    }
}
