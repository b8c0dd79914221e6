using System.Windows.Controls;
using ViewModels.Frames.ElectronicProducts;

namespace Heimdal.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleFirmwareList : UserControl
    {
        public FrameSimpleFirmwareList(VMFFirmwareList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
