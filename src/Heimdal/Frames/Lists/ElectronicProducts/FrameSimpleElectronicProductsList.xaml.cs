using System.Windows.Controls;
using ViewModels.Frames.ElectronicProducts;

namespace Heimdal.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleElectronicProductsList : UserControl
    {
        public FrameSimpleElectronicProductsList(VMFElectronicProductList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
