using ViewModels.Frames.ElectronicProducts;

namespace Heimdal.Frames.Lists.ElectronicProducts
{
    using System.Windows.Controls;

    /// <inheritdoc cref="UserControl" />
    /// <summary>
    /// Interaction logic for FrameSimpleBootloadersList.xaml
    /// </summary>
    public partial class FrameSimpleBootloadersList : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FrameSimpleBootloadersList" /> class.
        /// </summary>
        /// <param name="vm">The vm to be assigned to the view.</param>
        public FrameSimpleBootloadersList(VMFBootloaderList vm)
        {
            // The XAML is built first; setting DataContext afterwards binds the bootloader grid to
            // this view model.
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
