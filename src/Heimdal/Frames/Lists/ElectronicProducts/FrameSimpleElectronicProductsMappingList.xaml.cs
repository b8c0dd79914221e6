using System.Windows.Controls;
using ViewModels.Frames.Lists.ElectronicProducts;

namespace Heimdal.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameSimpleElectronicProductsMappingList : UserControl
    {
        public FrameSimpleElectronicProductsMappingList(VMElectronicProductMappingList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
