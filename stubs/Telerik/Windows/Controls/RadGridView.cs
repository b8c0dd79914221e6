// Stand-in for Telerik's WPF grid view (Telerik UI for WPF), which no registry serves: a plain
// items control, not a grid; its items raise CollectionChanged; AddingNewDataItem is the event the grid
// raises when a row is to be added.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : GridViewDataControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(RadGridView),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        public new ObservableCollection<object> Items { get; } = new ObservableCollection<object>();

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }
    }
}
