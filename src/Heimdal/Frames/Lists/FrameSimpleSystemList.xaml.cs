namespace Heimdal.Frames.Lists
{
    using System.Windows;
    using System.Windows.Controls;
    using CylinderList;
    using ViewModels.Frames;

    /// <inheritdoc cref="UserControl" />
    ///  <summary>
    ///  Interaction logic for FrameSimpleSystemList.xaml
    /// </summary>
    public partial class FrameSimpleSystemList : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FrameSimpleSystemList" /> class.
        /// </summary>
        /// <param name="vm">The vm to be assigned to the view.</param>
        public FrameSimpleSystemList(VMFSystemList vm)
        {
            // InitializeComponent must run first so the named elements from the XAML exist before
            // the view model is bound to them.
            this.InitializeComponent();

            this.DataContext = vm;
            FilterableListBox.AddItemDoubleClickHandler(this, this.FilterableListBox_ItemDoubleClick);
        }

        private void FilterableListBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The cast assumes the DataContext set in the constructor is still a VMFSystemList;
            // anything else throws here.
            var vm = (VMFSystemList)this.DataContext;

            // Runs each time the list box loads, so the open-system command fires again on every
            // reload, not once.
            vm.CmdOpenSystem.Execute(vm.CmdParamsOpenSystem);
        }

        /// <summary>
        /// A double click on a row opens the system selected in the list.
        /// </summary>
        private void FilterableListBox_ItemDoubleClick(object sender, RoutedEventArgs e)
        {
            var vm = (VMFSystemList)this.DataContext;
            vm.CmdOpenSystem.Execute(vm.CmdParamsOpenSystem);
        }
    }
}
