using System.Windows.Controls;
using ViewModels.Resellers;

namespace Heimdal.Frames.Lists
{
    /// <summary>
    /// The frame that transfers systems between resellers, over its view model.
    /// </summary>
    public partial class FrameSimpleAssingResellerToSystems : UserControl
    {
        public FrameSimpleAssingResellerToSystems(VMFAssignResellerToSystems vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
