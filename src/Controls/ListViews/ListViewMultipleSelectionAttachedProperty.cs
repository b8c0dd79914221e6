/*
 * Attached property that keeps an ObservableCollection<object> filled with a ListView's current
 * SelectedItems, so that a multiple selection can be bound. Setting the property hooks the list's
 * SelectionChanged, and each selection change then clears and refills the attached collection.
 */
using Controls.ListViews;
using System.Collections.ObjectModel;
using System.Windows;

using System.Windows.Controls;

namespace Controls.ListViews
{
    /// <summary>
    /// Class to handle selecting multiple options in different listviews, bookmarks, Indexing and select all categories in find.
    /// </summary>

    public class ListViewMultipleSelectionAttachedProperty
    {

        #region SelectedItemList
        public static readonly DependencyProperty SelectedItemListProperty =
            DependencyProperty.RegisterAttached("SelectedItemList", typeof(ObservableCollection<object>), typeof(ListViewMultipleSelectionAttachedProperty), new PropertyMetadata(OnSelectedItemListChanged));

        /// <summary>
        /// Each change of the property subscribes the handler, and the target must be a ListView.
        /// </summary>
        private static void OnSelectedItemListChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            (o as ListView).SelectionChanged += OnSelectionChanged;
        }

        public static void SetSelectedItemList(DependencyObject o, ObservableCollection<object> value)
        {
            o.SetValue(SelectedItemListProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(ListView))]
        [System.ComponentModel.Description("List of selected items")]
        [System.ComponentModel.Category("Attached")]
        public static ObservableCollection<object> GeSelectedItemList(DependencyObject o)
        {
            return o.GetValue(SelectedItemListProperty) as ObservableCollection<object>;
        }

        #endregion
        #region Event - Selection Changed
        /// <summary>
        /// Refills the same collection instance in the order of SelectedItems and does nothing when
        /// no collection is attached; writing the same instance back raises no property change.
        /// </summary>
        private static void OnSelectionChanged(object sender, System.EventArgs e)
        {
            ListView listView = sender as ListView;
            ObservableCollection<object> items = (ObservableCollection<object>)listView.GetValue(SelectedItemListProperty);
            if (items == null)
            {
                return;
            }
            items.Clear();
            foreach (object item in listView.SelectedItems)
            {
                items.Add(item);
            }
            listView.SetValue(SelectedItemListProperty, items);
        }
        #endregion
    }
}
