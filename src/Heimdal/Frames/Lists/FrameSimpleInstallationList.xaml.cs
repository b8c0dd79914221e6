using ViewModels.Frames;

namespace Heimdal.Frames.Lists
{
    using System.Windows.Controls;

    /// <inheritdoc cref="UserControl" />
    /// <summary>
    /// Interaction logic for FrameSimpleInstallationList.xaml
    /// </summary>
    public partial class FrameSimpleInstallationList : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FrameSimpleInstallationList"/> class.
        /// </summary>
        /// <param name="vm">The vm to be assigned to the view.</param>
        public FrameSimpleInstallationList(VMFInstallationList vm)
        {
            // Components are created before the view model is assigned, so bindings pick it up
            // once set.
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
