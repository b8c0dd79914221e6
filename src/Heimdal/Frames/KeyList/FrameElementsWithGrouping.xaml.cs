using System.Windows;
using System.Windows.Controls;
using Heimdal.Frames.Lists.CylinderList;
using ViewModels.Base;

namespace Heimdal.Frames.KeyList
{
    /// <summary>
    /// Plainest frame over its view model. The list the user takes the focus in, or selects in,
    /// makes its selected row the focused item, whose card the frame shows.
    /// </summary>
    public partial class FrameElementsWithGrouping : UserControl
    {
        public FrameElementsWithGrouping(VMLanguage vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        /// <summary>
        /// A selection that changes while the list is not in use, as a page is read again, moves
        /// no focus.
        /// </summary>
        private void OnListFocused(object sender, RoutedEventArgs e)
        {
            var list = (FilterableListBox)sender;
            if (e.RoutedEvent == GotFocusEvent || list.IsKeyboardFocusWithin)
            {
                ((dynamic)DataContext).FocusedItem = list.DataSource?.SelectedItem;
            }
        }
    }
}
