using System.Windows.Controls;
using ViewModels.SetupOptions;

namespace Heimdal.Frames.Cards
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameSimpleSetupOptionsCard : UserControl
    {
        public FrameSimpleSetupOptionsCard(VMSetupOptions vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
