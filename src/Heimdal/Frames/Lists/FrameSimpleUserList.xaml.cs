namespace Heimdal.Frames.Lists
{
    using System.Windows.Controls;
    using ViewModels.Frames;

    /// <inheritdoc cref="UserControl" />
    /// <summary>
    ///     Interaction logic for FrameSimpleUserList.xaml
    /// </summary>
    public partial class FrameSimpleUserList : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FrameSimpleUserList" /> class.
        /// </summary>
        /// <param name="vm">The vm to be assigned to the view.</param>
        public FrameSimpleUserList(VMFUserList vm)
        {
            // Build the XAML tree before assigning DataContext so bindings resolve against the
            // loaded elements.
            this.InitializeComponent();

            this.DataContext = vm;
        }
    }
}
