using ViewModels.Frames;

namespace Heimdal.Frames.Lists
{
    using System.Windows.Controls;

    /// <inheritdoc cref="UserControl" />
    /// <summary>
    ///  Interaction logic for FrameSimpleAAKeyList.xaml
    /// </summary>
    public partial class FrameSimpleAAKeyList : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FrameSimpleAAKeyList" /> class.
        /// </summary>
        /// <param name="vm">The vm to be assigned to the view.</param>
        public FrameSimpleAAKeyList(VMFAAKeyList vm)
        {
            // The XAML tree is built first; the DataContext assigned next flows down to every
            // binding in it.
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
