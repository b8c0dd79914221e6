/*
 * Extends the WPF ListView so that Position, MaxValue, TotalRecords and NumVisibleItems describe
 * which slice of a larger record set is on screen, while a templated A2ScrollInfo part does the
 * actual scrolling. When the height changes, OnSizeChanged sets Setting, and OnStatusChanged then
 * measures the first item container to count how many rows fit. A partly visible last row is
 * flagged as a ghost item, which adds one to MaxValue. Keys and scroll events move Position and
 * then set Operation to Scroll, whose change callback pushes Position into the scroll info and
 * resets Operation to None. A separate SelectedIndex, kept in step with the base SelectedItem
 * through ForceSelectedIndex and the remembered _SelectedItem, lets the selection survive
 * container regeneration. OnApplyTemplate must run before any scroll or key event, because those
 * handlers are attached to template parts found there.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Controls.Scrolls;
using Types.List;

namespace Controls.ListViews
{
    public class A2ListView : System.Windows.Controls.ListView
    {
        #region Variables

        /// <summary>
        /// Scroll viewer template part; its ScrollChanged feeds OnScrollChanged, and its computed
        /// vertical bar visibility decides whether the bar width is taken off AvailableWidth.
        /// </summary>
        private System.Windows.Controls.ScrollViewer _Part_ScrollViewer;
        /// <summary>
        /// Scroll info part that holds the real vertical offset; it receives key input, the row
        /// size measured in OnStatusChanged and each Position sync from PerformOperation. It is
        /// null until the template is applied, which PerformOperation and OnResetScrollChanged
        /// check for.
        /// </summary>
        private A2ScrollInfo _Part_ScrollViewerInfo;
        /// <summary>
        /// Used only for its Width when AvailableWidth is computed.
        /// </summary>
        private ScrollBar _Part_VerticalScrollBar;
        /// <summary>
        /// Vertical bar visibility seen at the previous ScrollChanged, so AvailableWidth is
        /// recomputed only when it flips.
        /// </summary>
        private Boolean _VerticalScrollVisible;
        /// <summary>
        /// Set while this class itself adjusts MaxValue for the ghost row, so OnMaxValueChanged
        /// does not add the extra row a second time.
        /// </summary>
        private Boolean _AddingGhostItem;
        /// <summary>
        /// Last item selected through this control; OnStatusChanged uses it to restore
        /// SelectedIndex after containers are regenerated and the index has dropped to -1.
        /// </summary>
        private Object _SelectedItem;
        /// <summary>
        /// Re-entry guard for OnThereIsGhostItemChanged while it changes MaxValue and remeasures.
        /// </summary>
        private Boolean _ChangingMaxPosition;
        /// <summary>
        /// Row height taken from the first container once it is above zero, and reused on every later row count;
        /// all rows are assumed to have this height.
        /// </summary>
        private Double? _Height;
        /// <summary>
        /// NumVisibleItems as of the last scroll event or row count; a scroll event that sees a
        /// different count only records the new count and leaves Position unchanged.
        /// </summary>
        private int _LastNumVisible;

        #endregion

        #region Dependency properties

        // INTERNAL

        public static readonly DependencyProperty AvailableWidthProperty =
            DependencyProperty.Register("AvailableWidth", typeof(double), typeof(A2ListView));

        /// <summary>
        /// A positive value is a vertical offset to jump back to, applied only when
        /// RecoveringOldSelection is also true.
        /// </summary>
        public static readonly DependencyProperty GoingToOldSelectionProperty =
            DependencyProperty.Register("GoingToOldSelection", typeof(int), typeof(A2ListView), new PropertyMetadata(OnGoingToOldSelectionChanged));

        public static readonly DependencyProperty RecoveringOldSelectionProperty =
            DependencyProperty.Register("RecoveringOldSelection", typeof(bool), typeof(A2ListView));

        /// <summary>
        /// Requests a row recount; OnStatusChanged counts rows only while this is true and clears
        /// it afterwards.
        /// </summary>
        public static readonly DependencyProperty SettingProperty =
            DependencyProperty.Register("Setting", typeof(bool), typeof(A2ListView));

        #endregion

        #region Properties

        #region INTERNAL

        [Description("AvailableWidth for the listview")]
        [Category("Layout")]
        public Double AvailableWidth
        {
            get
            {
                return (Double)GetValue(AvailableWidthProperty);
            }
            set
            {
                SetValue(AvailableWidthProperty, value);
            }
        }

        [Description("GoingToOldSelection for the listview")]
        [Category("Layout")]
        public int GoingToOldSelection
        {
            get
            {
                return (int)GetValue(GoingToOldSelectionProperty);
            }
            set
            {
                SetValue(GoingToOldSelectionProperty, value);
            }
        }

        [Description("Indicates that the items are RecoveringOldSelection")]
        [Category("Layout")]
        public Boolean RecoveringOldSelection
        {
            get
            {
                return (Boolean)GetValue(RecoveringOldSelectionProperty);
            }
            set
            {
                SetValue(RecoveringOldSelectionProperty, value);
            }
        }

        [Description("Indicates that the items are Setting")]
        [Category("Layout")]
        public Boolean Setting
        {
            get
            {
                return (Boolean)GetValue(SettingProperty);
            }
            set
            {
                SetValue(SettingProperty, value);
            }
        }
        #endregion
        #endregion

        #region Constructors

        public A2ListView()
            : base()
        {
            this.SelectionChanged += OnSelectionChanged;
            // Each time the generator reports ContainersGenerated, rows are recounted if requested
            // and the selected row is focused again.
            this.ItemContainerGenerator.StatusChanged += OnStatusChanged;
            this.SizeChanged += OnSizeChanged;

        }

        static A2ListView()
        {
            // The default style, and with it the template holding the PART_ elements, is looked up
            // by this type rather than by ListView.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A2ListView), new FrameworkPropertyMetadata(typeof(A2ListView)));

        }

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty NumVisibleItemsProperty =
            DependencyProperty.Register("NumVisibleItems", typeof(int), typeof(A2ListView), new PropertyMetadata(OnNumVisibleItemsChanged));

        /// <summary>
        /// 1-based index of the first record in view; the key handlers keep it between 1 and
        /// MaxValue - NumVisibleItems + 1.
        /// </summary>
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(int), typeof(A2ListView), new PropertyMetadata(OnPositionChanged));
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(int), typeof(A2ListView));
        /// <summary>
        /// One more than the incoming value while a ghost row is shown, see OnMaxValueChanged and
        /// OnTotalRecordsChanged.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(int), typeof(A2ListView), new PropertyMetadata(OnMaxValueChanged));
        public static readonly DependencyProperty TotalRecordsProperty =
            DependencyProperty.Register("TotalRecords", typeof(int), typeof(A2ListView), new PropertyMetadata(OnTotalRecordsChanged));
        public static readonly DependencyProperty AvailableSizeProperty =
            DependencyProperty.Register("AvailableSize", typeof(Size), typeof(A2ListView), new PropertyMetadata(OnItemDesiredChanged));

        public static readonly DependencyProperty ItemDesiredSizeProperty =
            DependencyProperty.Register("ItemDesiredSize", typeof(Size), typeof(A2ListView),new PropertyMetadata(OnItemDesiredChanged));

        /// <summary>
        /// Only a change to true has an effect; it resets the scroll info.
        /// </summary>
        public static readonly DependencyProperty ResetScrollProperty =
            DependencyProperty.Register("ResetScroll", typeof(Boolean), typeof(A2ListView), new PropertyMetadata(OnResetScrollChanged));

        public static readonly DependencyProperty ThereIsGhostItemProperty =
            DependencyProperty.Register("ThereIsGhostItem", typeof(Boolean), typeof(A2ListView), new PropertyMetadata(OnThereIsGhostItemChanged));

        /// <summary>
        /// Works as a command: every value set is performed and then reset to None, so assigning
        /// Scroll twice in a row acts twice.
        /// </summary>
        public static readonly DependencyProperty OperationProperty =
            DependencyProperty.Register("Operation", typeof(ListOperation), typeof(A2ListView), new PropertyMetadata(ListOperation.None, OnOperationChanged));
        /// <summary>
        /// Registered on this type and hiding Selector.SelectedIndex; its change callback drives
        /// the base SelectedItem instead of sharing the base index.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(A2ListView), new PropertyMetadata(OnSelectedIndexChanged));

        /// <summary>
        /// True only for the duration of a ForceSelectedIndex call, so bound listeners can tell an
        /// internal index change from an outside one.
        /// </summary>
        public static readonly DependencyProperty ForcedSelectedIndexProperty =
            DependencyProperty.Register("ForcedSelectedIndex", typeof(Boolean), typeof(A2ListView));

        /// <summary>
        /// True from a key press until the next selection change or container generation.
        /// </summary>
        public static readonly DependencyProperty KeyboardSelectedProperty =
            DependencyProperty.Register("KeyboardSelected", typeof(Boolean), typeof(A2ListView));


        #endregion

        #region Properties

        [Description("Num of visible Items for the listview")]
        [Category("Layout")]
        public int NumVisibleItems
        {
            get
            {
                return (int)GetValue(NumVisibleItemsProperty);
            }
            set
            {
                SetValue(NumVisibleItemsProperty, value);
            }
        }

        [Description("Position for the listview")]
        [Category("Layout")]
        public int Position
        {
            get
            {
                return (int)GetValue(PositionProperty);
            }
            set
            {
                SetValue(PositionProperty, value);
            }
        }

        [Description("MinValue for the listview")]
        [Category("Layout")]
        public int MinValue
        {
            get
            {
                return (int)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }

        [Description("MaxValue for the listview")]
        [Category("Layout")]
        public int MaxValue
        {
            get
            {
                return (int)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        [Description("TotalRecords for the listview")]
        [Category("Layout")]
        public int TotalRecords
        {
            get
            {
                return (int)GetValue(TotalRecordsProperty);
            }
            set
            {
                SetValue(TotalRecordsProperty, value);
            }
        }

        [Description("AvailableSize for the listview")]
        [Category("Layout")]
        public Size AvailableSize
        {
            get
            {
                return (Size)GetValue(AvailableSizeProperty);
            }
            set
            {
                SetValue(AvailableSizeProperty, value);
            }
        }
        
        [Description("Desired Size for the listview item")]
        [Category("Layout")]
        public Size ItemDesiredSize
        {
            get
            {
                return (Size)GetValue(ItemDesiredSizeProperty);
            }
            set
            {
                SetValue(ItemDesiredSizeProperty, value);
            }
        }

        [Description("Indicates that the the position of the scroll needs to be reset")]
        [Category("Layout")]
        public Boolean ResetScroll
        {
            get
            {
                return (Boolean)GetValue(ResetScrollProperty);
            }
            set
            {
                SetValue(ResetScrollProperty, value);
            }
        }

        [Description("Indicates that there is ghost item")]
        [Category("Layout")]
        public Boolean ThereIsGhostItem
        {
            get
            {
                return (Boolean)GetValue(ThereIsGhostItemProperty);
            }
            set
            {
                // Ignored until at least one row has been counted; bindings and direct SetValue
                // calls do not pass through this check.
                if (NumVisibleItems > 0)
                {
                    SetValue(ThereIsGhostItemProperty, value);
                }
            }
        }

        [Description("Operation to perform by the list")]
        [Category("Operations")]
        public ListOperation Operation
        {
            get
            {
                return (ListOperation)GetValue(OperationProperty);
            }
            set
            {
                SetValue(OperationProperty, value);
            }
        }

        [Description("Selected index ")]
        [Category("Miscellanious")]
        public int SelectedIndex
        {
            get
            {
                return (int)GetValue(SelectedIndexProperty);
            }
            set
            {
                SetValue(SelectedIndexProperty, value);
            }
        }

        [Description("Force Selected index ")]
        [Category("Miscellanious")]
        public Boolean ForcedSelectedIndex
        {
            get
            {
                return (Boolean)GetValue(ForcedSelectedIndexProperty);
            }
            set
            {
                SetValue(ForcedSelectedIndexProperty, value);
            }
        }


        [Description("Force Selected index ")]
        [Category("Miscellanious")]
        public Boolean KeyboardSelected
        {
            get
            {
                return (Boolean)GetValue(KeyboardSelectedProperty);
            }
            set
            {
                SetValue(KeyboardSelectedProperty, value);
            }
        }

        #endregion

        #region Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Must follow base.OnApplyTemplate so GetTemplateChild finds the parts of the newly
            // applied template.
            FindTemplateParts();
        }

        #endregion

        #region A2ListView Dependancy Properties Callbacks

        private static void OnNumVisibleItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnTotalRecordsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = (A2ListView)d;
            // MaxValue follows TotalRecords, plus one while a ghost row is shown, e.g. 100 records
            // give MaxValue 101.
            if (list.ThereIsGhostItem)
            {
                // The flag stops OnMaxValueChanged from adding the ghost row again on top of the
                // +1 here.
                list._AddingGhostItem = true;
                list.MaxValue = (int)e.NewValue + 1;
                list._AddingGhostItem = false;
            }
            else
            {
                list.MaxValue = (int)e.NewValue;
            }
        }

        private static void OnItemDesiredChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnThereIsGhostItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = (A2ListView)d;
            try
            {
                if (e.OldValue != e.NewValue && !list._ChangingMaxPosition)
                {
                    // Raising the guard before MaxValue is touched means a nested ghost change
                    // during the remeasure does not adjust MaxValue again.
                    list._ChangingMaxPosition = true;
                    if (list.ThereIsGhostItem)
                    {
                        list._AddingGhostItem = true;
                        // Adds the partly visible row to MaxValue and removes it when the ghost
                        // goes, e.g. 100 becomes 101 and back to 100; the flag keeps
                        // OnMaxValueChanged from adding another.
                        list.MaxValue++;
                        list._AddingGhostItem = false;
                    }
                    else
                    {
                        list._AddingGhostItem = true;
                        list.MaxValue--;
                        list._AddingGhostItem = false;
                    }
                    // Remeasures with the stored AvailableSize after MaxValue has moved; the
                    // returned size is not used.
                    list.MeasureOverride(list.AvailableSize);
                    list._ChangingMaxPosition = false;
                }
            }
            catch (Exception)
            {
            }
        }
       
        private static void OnForcedSelectedIndexChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnSelectedIndexChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = (A2ListView)source;
            if ((int)e.NewValue >= 0 && list.Items != null && list.Items.Count > 0)
            {
                // Clamps to the realized Items, e.g. 12 with 10 items selects index 9, and
                // remembers the item in _SelectedItem for later restoring.
                int index = Math.Min(Math.Max(0, (int)e.NewValue), list.Items.Count - 1);
                // Setting SelectedItem raises SelectionChanged, whose handler writes the same
                // index back; an unchanged value raises no second callback.
                list.SelectedItem = list.Items[index];
                list._SelectedItem = list.SelectedItem;
                // Focus goes to the row only if its container already exists; otherwise
                // OnStatusChanged focuses it when containers are next generated.
                ListViewItem currentItem = list.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                if (currentItem != null)
                {
                    currentItem.Focus();
                }
            }
            // Only -1 clears the selection; other negative values leave it as it is.
            if ((int)e.NewValue == -1 && list.SelectedItem != null)
            {
                list.SelectedItem = null;
            }
        }

        private static void OnResetScrollChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if ((Boolean)e.NewValue)
            {
                A2ListView list = (A2ListView)source;
                
                // Before the template is applied there is no scroll info, and the request is
                // dropped.
                if (list._Part_ScrollViewerInfo != null)
                {
                    list._Part_ScrollViewerInfo.ResetScrollInfo();
                }
            }
        }

        private static void OnMaxValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = (A2ListView)source;

            // Values written internally already include the ghost row.
            if (list._AddingGhostItem)
            {
                List_Diagnosis(list, "MaxValue Not Changed ", "OnMaxValueChanged");
                return;
            }
            
            // An outside MaxValue, e.g. 100 from a binding, becomes 101 while a ghost row is
            // shown; the nested change returns early because the flag is set.
            if (list.ThereIsGhostItem)
            {
                list._AddingGhostItem = true; 
                list.MaxValue++;
                list._AddingGhostItem = false; 
                List_Diagnosis(list, "MaxValue Changed ", "OnMaxValueChanged");
            }
            
        }
        
        private static void List_Diagnosis(A2ListView list, string description, string method)
        {
        }

        private static void OnGoingToOldSelectionChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = (A2ListView)source;

            // Only positive offsets are acted on; the reset to 0 below re-enters this callback and
            // stops here.
            if ((int)e.NewValue > 0)
            {
                // Re-reads RecoveringOldSelection from its binding source so the check below sees
                // the source's current value.
                list.GetBindingExpression(RecoveringOldSelectionProperty).UpdateTarget();

                if ((int)e.NewValue != (int)e.OldValue && list.RecoveringOldSelection)
                {
                    list.GoingToOldSelection = 0;
                    list.RecoveringOldSelection = false;
                    // The value is handed to the scroll info unchanged as its vertical offset.
                    list._Part_ScrollViewerInfo.SetVerticalOffset((int)e.NewValue);
                }
            }
        }
                        
        #endregion

        #region Normal Events

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scroll = (ScrollViewer)sender;

            bool wasVerticalScrollVisible = _VerticalScrollVisible;
            _VerticalScrollVisible = scroll.ComputedVerticalScrollBarVisibility == Visibility.Visible;

            if (wasVerticalScrollVisible != _VerticalScrollVisible)
            {
                // Width changes only when the bar appears or disappears.
                AvailableWidth = GetAvailableWidthForItems(this);
            }

            // Added to avoid crashing errors
            if (e.ViewportHeight == 0)
            {
                return;
            }

            // Converts the 0-based offset to a 1-based Position, capped at the start of the last
            // page: offset 10, extent 100 and viewport 20 give min(11, 81) = 11.
            int verticalOffset = Math.Min((int)(e.VerticalOffset) + 1, (int)(e.ExtentHeight - e.ViewportHeight + 1));
            // After a row recount, the first scroll event only records the new count, so a scroll
            // caused by resizing does not move Position.
            if (_LastNumVisible == NumVisibleItems)
            {
                Position = Math.Max(verticalOffset, 1);
            }
            else
            {
                _LastNumVisible = NumVisibleItems;
            }

            // With nothing selected and nothing remembered, the first row is selected.
            if (this.SelectedItem == null && _SelectedItem == null && this.Items.Count > 0)
            {
                SelectedIndex = 0;
            }
            else if (this.SelectedItem != null)
            {
                // The selected item may sit at a new index after rows shift, so its index is
                // rewritten, -1 if it left Items, and the scroll info is resynced to Position.
                int index = this.Items.IndexOf(this.SelectedItem);
                if (index >= 0)
                {
                    ForceSelectedIndex(index);
                }
                else 
                {
                    ForceSelectedIndex(-1);
                }
                Operation = ListOperation.Scroll;
            }
            else
            {
                SelectedIndex = -1;
            }

            e.Handled = true;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Set for any key, including keys not handled below.
            KeyboardSelected = true;
            
            switch (e.Key)
            {
                case Key.Down:
                    // With no selection, Down jumps to the last realized row.
                    if (SelectedIndex < 0)
                    {
                        ForceSelectedIndex(this.Items.Count - 1);
                    }
                    else
                    {
                        // Candidate row, capped at the last realized item.
                        int tempSelectedIndex = Math.Min(SelectedIndex + 1, this.Items.Count - 1);
                        // Scrolls by one record instead of only moving the selection when the
                        // selection cannot advance, or when the next row would be the ghost row at
                        // NumVisibleItems - 1.
                        if (SelectedIndex == tempSelectedIndex || (ThereIsGhostItem && tempSelectedIndex == NumVisibleItems - 1))
                        {
                            // Next window start, kept between 1 and the last page start: Position
                            // 96, MaxValue 101 and 5 rows give min(97, 97) = 97.
                            Position = Math.Max(Math.Min(Position + 1, MaxValue - NumVisibleItems + 1), 1);
                            Operation = ListOperation.Scroll;
                            if (ThereIsGhostItem)
                            {
                                // When the window end equals MaxValue or the selection could not
                                // advance, the selection stays at the candidate minus one unless
                                // Position is already the last page start or MaxValue is below
                                // NumVisibleItems; otherwise the candidate is selected.
                                if (Position + NumVisibleItems == MaxValue || (SelectedIndex == tempSelectedIndex))
                                {
                                    if (Position != MaxValue - NumVisibleItems + 1 && MaxValue >= NumVisibleItems)
                                    {
                                        ForceSelectedIndex(tempSelectedIndex - 1);
                                    }
                                    else
                                    {
                                        ForceSelectedIndex(tempSelectedIndex);
                                    }
                                }
                                else
                                {
                                    ForceSelectedIndex(tempSelectedIndex);
                                }
                            }
                            else
                            {
                                ForceSelectedIndex(tempSelectedIndex);
                            }
                        }
                        else
                        {
                            ForceSelectedIndex(tempSelectedIndex);
                        }
                    }
                    e.Handled = true;
                    break;
                case Key.Up:
                    if (SelectedIndex < 0)
                    {
                        ForceSelectedIndex(0);
                    }
                    else
                    {
                        int tempSelectedIndex = Math.Max(SelectedIndex - 1, 0);
                        // At the top row, Up scrolls back one record, never below 1, and keeps the
                        // first row selected.
                        if (SelectedIndex == tempSelectedIndex)
                        {
                            Position = Math.Max(Position - 1, 1);
                            Operation = ListOperation.Scroll;
                            ForceSelectedIndex(0);
                        }
                        else
                        {
                            ForceSelectedIndex(tempSelectedIndex);
                        }
                    }
                    e.Handled = true;
                    break;
                case Key.PageDown:
                    // Advances a page, one row less with a ghost row so the partly shown row
                    // becomes the first: Position 1, 10 rows, ghost and MaxValue 101 give min(10,
                    // 92) = 10.
                    Position = Math.Max(Math.Min(Position + NumVisibleItems - (ThereIsGhostItem ? 1 : 0), MaxValue - NumVisibleItems + 1), 1);
                    Operation = ListOperation.Scroll;
                    // Selects the last realized row, or clears the selection when there are no
                    // items.
                    ForceSelectedIndex(this.Items.Count > 0 ? this.Items.Count - 1 : -1);
                    e.Handled = true;
                    break;
                case Key.PageUp:
                    // Moves back one page, never below 1, and selects the first row.
                    Position = Math.Max(Position - NumVisibleItems + (ThereIsGhostItem ? 0 : 0), 1);
                    Operation = ListOperation.Scroll;
                    ForceSelectedIndex(this.Items.Count > 0 ? 0 : -1);
                    e.Handled = true;
                    break;
                case Key.Home:
                    Position = 1;
                    Operation = ListOperation.Scroll;
                    ForceSelectedIndex(this.Items.Count > 0 ? 0 : -1);
                    e.Handled = true;
                    break;
                case Key.End:
                    // Last page start, at least 1: MaxValue 101 with 10 rows gives 92.
                    Position = Math.Max(MaxValue - NumVisibleItems + 1, 1);
                    Operation = ListOperation.Scroll;
                    ForceSelectedIndex(this.Items.Count > 0 ? this.Items.Count - 1 : -1);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Wraps the SelectedIndex write in ForcedSelectedIndex; the change callback runs while the
        /// flag is still true.
        /// </summary>
        private void ForceSelectedIndex(int value)
        {
            ForcedSelectedIndex = true;
            SelectedIndex = value;
            ForcedSelectedIndex = false;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The template must contain PART_SCROLLVIEWER and PART_SCROLLVIEWERINFO of these types,
        /// since both are used at once.
        /// </summary>
        private void FindTemplateParts()
        {
            _Part_ScrollViewer = this.GetTemplateChild("PART_SCROLLVIEWER") as ScrollViewer;
            _Part_ScrollViewer.ScrollChanged += OnScrollChanged;

            _Part_ScrollViewerInfo = this.GetTemplateChild("PART_SCROLLVIEWERINFO") as A2ScrollInfo;
            // Keys are taken from the scroll info part, not from the list itself.
            _Part_ScrollViewerInfo.KeyDown += OnKeyDown;

            // Starts with no partial last row until OnStatusChanged counts rows.
            _Part_ScrollViewerInfo.LastItemNotShownComplete = false;

            // LoadContent builds a new instance of the ScrollViewer template, and the bar found in
            // it serves only to supply a Width.
            _Part_VerticalScrollBar = (_Part_ScrollViewer.Template.LoadContent() as FrameworkElement).FindName("PART_VerticalScrollBar") as ScrollBar;
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change, whether by mouse or key, ends the keyboard-selected state.
            KeyboardSelected = false;
            if (this.SelectedItem != null)
            {
                int index = this.Items.IndexOf(this.SelectedItem);
                if (index >= 0)
                {
                    ForceSelectedIndex(index);
                    _SelectedItem = SelectedItem;
                }
                else
                {
                    // An item no longer in Items is deselected and the index set to -1.
                    this.SelectedItem = null;
                    ForceSelectedIndex(-1);
                }
            }
            else
            {
                ForceSelectedIndex(-1);
            }
        }

        /// <summary>
        /// Also called directly from OnSizeChanged, with Setting already true.
        /// </summary>
        private void OnStatusChanged(object sender, EventArgs e)
        {
            ItemContainerGenerator container = (ItemContainerGenerator)sender;

            // Container sizes and ContainerFromIndex are only meaningful once containers exist.
            if (this.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
            {
                return;
            }

            if (container == null)
            {
                return;
            }

            int countForNumVisible = 0;
            double accumulatedHeight = 0;

            if (Setting)
            {
                bool thereIsGhostItem = false;

                _LastNumVisible = NumVisibleItems;

                // Row height is measured once, from the first container, and kept while it is
                // above zero.
                if ((_Height == null || _Height <= 0) && container.Items.Count() > 0)
                {
                    ListViewItem itemTik = this.ItemContainerGenerator.ContainerFromIndex(0) as ListViewItem;

                    _Part_ScrollViewerInfo.ItemDesiredSize = itemTik.DesiredSize;
                    _Height = itemTik.DesiredSize.Height;
                }

                if (_Height > 0)
                {
                    // Counts the rows that fit completely; the strict comparison leaves an exact
                    // fit out, e.g. height 90 with rows of 30 counts 2 with 30 left over.
                    while (accumulatedHeight + _Height < AvailableSize.Height)
                    {
                        accumulatedHeight = accumulatedHeight + _Height.Value;
                        countForNumVisible++;
                    }

                    double sobrante = AvailableSize.Height - accumulatedHeight;

                    // A leftover above a third of a row adds one more row, which is a ghost row
                    // only when it is under a full row and at least one row fits. With rows of 30,
                    // height 110 gives 3 rows, 20 left, so 4 rows with a ghost; height 90 leaves
                    // 30, so 3 rows without one; height 100 leaves 10, not above 10, so 3 rows
                    // without one.
                    if (sobrante > _Height / 3)
                    {
                        if (sobrante < _Height && (countForNumVisible > 0))
                        {
                            _Part_ScrollViewerInfo.LastItemNotShownComplete = true;
                            thereIsGhostItem = true;
                        }
                        else
                        {
                            _Part_ScrollViewerInfo.LastItemNotShownComplete = false;
                            thereIsGhostItem = false;
                        }

                        accumulatedHeight = accumulatedHeight + _Height.Value;
                        countForNumVisible++;
                    }
                    else
                    {
                        _Part_ScrollViewerInfo.LastItemNotShownComplete = false;
                        thereIsGhostItem = false;
                    }
                }

                // Only changed values are written; the ThereIsGhostItem setter also drops the
                // write while NumVisibleItems is 0.
                if (NumVisibleItems != countForNumVisible)
                {
                    NumVisibleItems = countForNumVisible;
                }
                if (ThereIsGhostItem != thereIsGhostItem)
                {
                    ThereIsGhostItem = thereIsGhostItem;
                }

                Setting = false;
            }

            // Restores the remembered item's index after regeneration reset it to -1.
            if (_SelectedItem != null && SelectedIndex == -1)
            {
                int index = this.Items.IndexOf(_SelectedItem);
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
            }

            if (SelectedIndex >= 0)
            {
                // A selection at index NumVisibleItems moves up one row while a ghost row is
                // shown.
                if (SelectedIndex == NumVisibleItems && ThereIsGhostItem)
                {
                    SelectedIndex = SelectedIndex - 1;
                }

                ListViewItem currentItem = this.ItemContainerGenerator.ContainerFromIndex(SelectedIndex) as ListViewItem;
                if (currentItem != null)
                {
                    currentItem.Focus();
                }
            }
            else
            {
                this.SelectedItem = null;
            }

            KeyboardSelected = false;
        }

        private static void OnOperationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A2ListView list = d as A2ListView;
            if (list != null)
            {
                list.PerformOperation((ListOperation)e.NewValue);
                // Resetting re-enters this callback with None, which PerformOperation ignores, and
                // leaves the property ready for the next Scroll.
                list.Operation = ListOperation.None;
            }
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_Part_VerticalScrollBar != null)
            {
                // Needs the scroll bar part, which exists only after the template is applied.
                AvailableWidth = GetAvailableWidthForItems(sender);
            }

            if (e.HeightChanged)
            {
                // A height change requests a recount and runs it at once rather than waiting for
                // new containers.
                Setting = true;
                OnStatusChanged((sender as A2ListView).ItemContainerGenerator, new EventArgs());
            }
        }

        #endregion

        #region Private Static Methods

        private static double GetAvailableWidthForItems(object sender)
        {
            A2ListView list = (A2ListView)sender;
            // Deducts a fixed 25, then the scroll bar's width when it is shown: ActualWidth 400
            // with a 17-wide bar gives 358.
            double width = list.ActualWidth - 25;

            if (list._Part_ScrollViewer.ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible)
            {
                width = width - list._Part_VerticalScrollBar.Width;
            }

            return width;
        }

        #endregion

        #region Public Methods

        public void PerformOperation(ListOperation operation)
        {
            if ((operation == ListOperation.Scroll) && (_Part_ScrollViewerInfo != null))
            {
                // Moves the scroll info to the current 1-based Position.
                _Part_ScrollViewerInfo.SyncScrollInfoY(Position);
            }
        }

        #endregion
    }
}
