/*
 * Wraps an inner list in a user control and exposes its settings as dependency properties for XAML
 * to bind: templates, style selection, quick filter text, data source, page size, grouping flags
 * and sorting items. A double click on an entry whose data context is an IFilterableListBoxItem
 * becomes the bubbling ItemDoubleClick routed event, raised from this control. Outside code
 * subscribes through the static add and remove helpers. ClearSelection lets callers empty the
 * inner list's selection directly.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using ViewModels.Frames.CylinderList;
using Telerik.Windows.Controls.GridView;

namespace Heimdal.Frames.Lists.CylinderList
{
    public partial class FilterableListBox : UserControl
    {
        /// <summary>
        /// Uses plain RoutedEventArgs, so a handler learns only that some item was double-clicked,
        /// not which one.
        /// </summary>
        public static readonly RoutedEvent ItemDoubleClick =
            EventManager.RegisterRoutedEvent("ItemDoubleClick ", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FilterableListBox));

        public FilterableListBox()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ItemTemplateSelector), typeof(ItemTemplateSelector), typeof(FilterableListBox));

        /// <summary>
        /// The default is one ItemStyleSelector created when the class loads. Every
        /// FilterableListBox that leaves this property unset shares that instance and its Styles
        /// dictionary.
        /// </summary>
        public static readonly DependencyProperty ItemStyleSelectorProperty =
            DependencyProperty.Register(nameof(ItemStyleSelector), typeof(StyleSelector), typeof(FilterableListBox),
                new PropertyMetadata(new ItemStyleSelector()));

        public StyleSelector ItemStyleSelector
        {
            get { return (StyleSelector)GetValue(ItemStyleSelectorProperty); }
            set { SetValue(ItemStyleSelectorProperty, value); }
        }

        public ItemTemplateSelector ItemTemplateSelector
        {
            get { return (ItemTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(FilterableListBox));

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string, unlike DataSource, HeaderTemplate and SortingItems, which
        /// stay null until set.
        /// </summary>
        public static readonly DependencyProperty QuickFilterProperty =
            DependencyProperty.Register(nameof(QuickFilter), typeof(string), typeof(FilterableListBox),new PropertyMetadata(string.Empty));

        public string QuickFilter
        {
            get { return (string)GetValue(QuickFilterProperty); }
            set { SetValue(QuickFilterProperty, value); }
        }

        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register(nameof(DataSource), typeof(ISelectableDataSource), typeof(FilterableListBox));

        public ISelectableDataSource DataSource
        {
            get { return (ISelectableDataSource)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// No metadata is given, so the value is 0 until something sets it.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.Register(nameof(PageSize), typeof(int), typeof(FilterableListBox));

        public int PageSize
        {
            get { return (int)GetValue(PageSizeProperty); }
            set { SetValue(PageSizeProperty, value); }
        }

        public static readonly DependencyProperty GroupItemsTextProperty =
            DependencyProperty.Register(nameof(GroupItemsText), typeof(string), typeof(FilterableListBox),
                new PropertyMetadata(string.Empty));

        public string GroupItemsText
        {
            get { return (string)GetValue(GroupItemsTextProperty); }
            set { SetValue(GroupItemsTextProperty, value); }
        }

        /// <summary>
        /// Both grouping flags default to false, and nothing in this class links this one to
        /// IsGroupingEnabled.
        /// </summary>
        public static readonly DependencyProperty IsGroupingAllowedProperty =
            DependencyProperty.Register(nameof(IsGroupingAllowed), typeof(bool), typeof(FilterableListBox));

        public bool IsGroupingAllowed
        {
            get { return (bool)GetValue(IsGroupingAllowedProperty); }
            set { SetValue(IsGroupingAllowedProperty, value); }
        }

        public static readonly DependencyProperty IsGroupingEnabledProperty =
            DependencyProperty.Register(nameof(IsGroupingEnabled), typeof(bool), typeof(FilterableListBox));

        public bool IsGroupingEnabled
        {
            get { return (bool)GetValue(IsGroupingEnabledProperty); }
            set { SetValue(IsGroupingEnabledProperty, value); }
        }

        public static readonly DependencyProperty SortingItemsProperty =
            DependencyProperty.Register(nameof(SortingItems), typeof(IReadOnlyCollection<ISortingItem>), typeof(FilterableListBox));

        public IReadOnlyCollection<ISortingItem> SortingItems
        {
            get { return (IReadOnlyCollection<ISortingItem>)GetValue(SortingItemsProperty); }
            set { SetValue(SortingItemsProperty, value); }
        }
        #endregion

        /// <summary>
        /// Acts directly on the selection of the named inner ListBox element rather than through a
        /// bound property.
        /// </summary>
        public void ClearSelection()
        {
            ListBox.SelectedItems.Clear();
        }

        /// <summary>
        /// This Add/Remove pair follows the WPF naming for attached event accessors, so XAML can
        /// attach FilterableListBox.ItemDoubleClick handlers on any element. A target that is not a
        /// UIElement is silently ignored.
        /// </summary>
        public static void AddItemDoubleClickHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement uiElement)
            {
                uiElement.AddHandler(ItemDoubleClick, handler);
            }
        }

        public static void RemoveItemDoubleClickHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement uiElement)
            {
                uiElement.RemoveHandler(ItemDoubleClick, handler);
            }
        }

        /// <summary>
        /// OriginalSource is the innermost element hit, such as a text block inside an item
        /// template, and it inherits the item's DataContext. The check therefore passes only for
        /// clicks inside an item, not on other parts of the list whose DataContext is not an
        /// IFilterableListBoxItem.
        /// </summary>
        private void ListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is FrameworkElement frameworkElement)
            {
                if (frameworkElement.DataContext is IFilterableListBoxItem)
                {
                    // Raised on this control rather than on the clicked element, so bubbling
                    // starts here and Source is the FilterableListBox.
                    RaiseEvent(new RoutedEventArgs(FilterableListBox.ItemDoubleClick));
                }
            }
        }
    }
}
