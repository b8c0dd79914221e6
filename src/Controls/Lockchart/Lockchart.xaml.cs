/*
 * Shows a matrix of authorization cells with header items along its columns and rows. Only as many
 * cell controls are created as fit the control's size, and the data source is asked for the
 * fragment at the current scroll offsets. A change of size or of total item count runs Refresh.
 * Refresh resizes the grid through the two resize strategies and the matrix container, updates the
 * scroll ranges and calls SetItemsRequest. When the source then raises PropertyChanged for Items,
 * the fragment is copied into the controls. Selection is kept as absolute indices and reapplied
 * after each fragment; arrow keys and clicks move it, and Space toggles the selected cell.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Optional;
using Optional.Collections;
using UIModel.Lockchart;
using UIModel.Lockchart.UiItems;

namespace Controls.Lockchart
{
    public partial class Lockchart
    {
        public static readonly DependencyProperty MainHeaderTemplateProperty =
            DependencyProperty.Register(nameof(MainHeaderTemplate), typeof(DataTemplate), typeof(Lockchart));

        /// <summary>
        /// A new selector is pushed to every existing header control. Headers added later get the
        /// current value when Resize appends them.
        /// </summary>
        public static readonly DependencyProperty HeaderTemplateSelectorProperty =
            DependencyProperty.Register(nameof(HeaderTemplateSelector), typeof(DataTemplateSelector), typeof(Lockchart), new PropertyMetadata(OnHeaderTemplateSelectorChanged));

        public static readonly DependencyProperty AuthorizationTemplateSelectorProperty =
            DependencyProperty.Register(nameof(AuthorizationTemplateSelector), typeof(DataTemplateSelector), typeof(Lockchart), new PropertyMetadata(OnAuthorizationTemplateSelectorChanged));

        /// <summary>
        /// Assigning a new source moves the PropertyChanged subscription from the old source to the
        /// new one and refreshes from its totals.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register(nameof(DataSource), typeof(ILockchartDataSource), typeof(Lockchart), new PropertyMetadata(OnDataSourceChanged));

        /// <summary>
        /// Reaches the vertical strategy and the matrix container through the binding created in
        /// the constructor.
        /// </summary>
        public static readonly DependencyProperty AlternatingBackgroundProperty =
            DependencyProperty.Register(nameof(AlternatingBackground), typeof(Brush), typeof(Lockchart));

        public DataTemplate MainHeaderTemplate
        {
            get => (DataTemplate)GetValue(MainHeaderTemplateProperty);
            set => SetValue(MainHeaderTemplateProperty, value);
        }

        public DataTemplateSelector HeaderTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(HeaderTemplateSelectorProperty);
            set => SetValue(HeaderTemplateSelectorProperty, value);
        }

        public DataTemplateSelector AuthorizationTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(AuthorizationTemplateSelectorProperty);
            set => SetValue(AuthorizationTemplateSelectorProperty, value);
        }

        public ILockchartDataSource DataSource
        {
            get => (ILockchartDataSource)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public Brush AlternatingBackground
        {
            get => (Brush)GetValue(AlternatingBackgroundProperty);
            set => SetValue(AlternatingBackgroundProperty, value);
        }

        /// <summary>
        /// The values are cast to int and added to the selected indices, so each direction is a
        /// step of -1, 0 or +1.
        /// </summary>
        private enum Direction { None = 0, Positive = 1, Negative = -1 }
        
        /// <summary>
        /// Width of each cell column and height of each cell row, in device-independent units; it
        /// is also the divisor when counting how many cells fit.
        /// </summary>
        private const int CellSize = 35;

        /// <summary>
        /// The horizontal strategy appends and removes entries here, so entry i is the header shown
        /// at absolute index HorizontalSkip + i.
        /// </summary>
        private readonly IList<ContentControl> _horizontalControls = new List<ContentControl>();
        private readonly IList<ContentControl> _verticalControls = new List<ContentControl>();
        private readonly MatrixControlContainer _authorizationControls;
        private readonly ILockchartResizeStrategy<ColumnDefinition> _horizontalResizeStrategy;
        private readonly ILockchartResizeStrategy<RowDefinition> _verticalResizeStrategy;

        /// <summary>
        /// Zero in both directions until a data source supplies totals, so an early Refresh shows
        /// no cells and hides both scroll bars.
        /// </summary>
        private OnlineSOs.Entities.Lockchart.LockchartTotalItems _totalItems = new OnlineSOs.Entities.Lockchart.LockchartTotalItems(0,0);

        /// <summary>
        /// An absolute index across all horizontal items, not a viewport position; null means no
        /// selection. The Option field below holds the item currently flagged IsSelected so that
        /// Deselect can clear it.
        /// </summary>
        private int? _selectedHorizontalItemIndex;
        private Option<ILockchartHeaderItem> _selectedHorizontalItem;

        private int? _selectedVerticalItemIndex;
        private Option<ILockchartHeaderItem> _selectedVerticalItem;

        private Option<ILockchartAuthorizationItem> _selectedAuthorizationItem;

        /// <summary>
        /// How many cells fit the current size. This is at least 1, even when the control is
        /// smaller than its headers.
        /// </summary>
        private int _maxHorizontalVisibleItems;
        private int _maxVerticalVisibleItems;

        /// <summary>
        /// The number of cells actually shown: the smaller of the fitting count and the total. It
        /// also equals the count of header controls in that direction.
        /// </summary>
        private int _horizontalVisibleItems;
        private int _verticalVisibleItems;

        /// <summary>
        /// Set during Refresh so that scroll value changes caused by the new ranges don't each send
        /// a request; Refresh sends one itself at the end.
        /// </summary>
        private bool _suspendScrollValueChanged;

        private bool _handlersAttached;

        public Lockchart()
        {
            InitializeComponent();

            // A single binding to AlternatingBackground, shared by the vertical strategy and the
            // matrix container.
            Binding alternatingBackgroundBinding = new Binding(nameof(AlternatingBackground))
            {
                Source = this
            };

            this._horizontalResizeStrategy = new HorizontalLockchartResizeStrategy(MainGrid, _horizontalControls);
            this._verticalResizeStrategy = new VerticalLockchartResizeStrategy(MainGrid, _verticalControls, alternatingBackgroundBinding);
            this._authorizationControls = new MatrixControlContainer(
                MainGrid,
                (x, y) =>
                {
                    // The container reports a clicked cell in viewport coordinates; adding the
                    // skips turns them into absolute indices.
                    TrySelect(x + HorizontalSkip, y + VerticalSkip);
                },
                alternatingBackgroundBinding
            );

            // With no items the Maximum is 0, so both scroll bars stay hidden until data arrives.
            UpdateScrollRange(HorizontalScrollBar, 0, 0);
            UpdateScrollRange(VerticalScrollBar, 0, 0);
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Handlers are attached on the first load rather than in the constructor.
            if (!_handlersAttached)
            {
                // The flag stops repeated Loaded events from attaching these handlers again; the
                // lambdas are never detached.
                _handlersAttached = true;

                HorizontalScrollBar.ValueChanged += ScrollBarOnValueChanged;
                VerticalScrollBar.ValueChanged += ScrollBarOnValueChanged;

                MouseDown += (s, e) => Focus();
                KeyDown += (s, e) => e.Handled = OnKeyPressed(e.Key);
                SizeChanged += (s, e) => Refresh(e.NewSize);
            }

            if (DataSource != null)
            {
                // Removing the handler first prevents a second subscription when
                // OnDataSourceChanged has already attached it.
                DataSource.PropertyChanged -= OnDataSourcePropertyChanged;
                DataSource.PropertyChanged += OnDataSourcePropertyChanged;

                // Re-reads the totals, because notifications were not received while the control
                // was unloaded.
                OnTotalItemsChanged(DataSource.TotalItems);
            }
        }

        /// <summary>
        /// Only the data source subscription is dropped here. OnLoaded subscribes again, as does
        /// the DataSource changed callback if a new source is assigned.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (DataSource != null)
            {
                DataSource.PropertyChanged -= OnDataSourcePropertyChanged;
            }
        }

        private static void OnHeaderTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var l = (Lockchart)d;
            var selector = (DataTemplateSelector)e.NewValue;

            foreach (var c in l._horizontalControls)
            {
                c.ContentTemplateSelector = selector;
            }

            foreach (var c in l._verticalControls)
            {
                c.ContentTemplateSelector = selector;
            }
        }

        private static void OnAuthorizationTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var l = (Lockchart)d;
            var selector = (DataTemplateSelector)e.NewValue;

            l._authorizationControls.SetTemplateSelector(selector);
        }

        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var l = (Lockchart)d;
            var oldDataSource = (ILockchartDataSource)e.OldValue;
            var newDataSource = (ILockchartDataSource)e.NewValue;

            if (oldDataSource != null)
            {
                oldDataSource.PropertyChanged -= l.OnDataSourcePropertyChanged;
            }

            if (newDataSource != null)
            {
                newDataSource.PropertyChanged += l.OnDataSourcePropertyChanged;
                l.OnTotalItemsChanged(newDataSource.TotalItems);
            }
        }

        private void OnDataSourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var dataSource = (ILockchartDataSource)sender;

            switch (e.PropertyName)
            {
                // The names are compared with nameof results, which are the bare names
                // "TotalItems" and "Items"; any other property name is ignored.
                case nameof(DataSource.TotalItems):
                    OnTotalItemsChanged(dataSource.TotalItems);
                    break;

                case nameof(DataSource.Items):
                    OnItemsChanged(dataSource.Items);
                    break;
            }
        }

        private void OnTotalItemsChanged(OnlineSOs.Entities.Lockchart.LockchartTotalItems totalItems)
        {
            _totalItems = totalItems;
            // CurrentSize uses ActualWidth and ActualHeight. Before layout these are 0, and the
            // fitting counts fall back to 1.
            Refresh(CurrentSize);
        }

        /// <summary>
        /// SetHeaderItems indexes the items by control position, so the fragment needs at least as
        /// many header items as there are header controls.
        /// </summary>
        private void OnItemsChanged(ILockchartMatrixFragment items)
        {
            SetHeaderItems(_horizontalControls, items.HorizontalHeaderItems);
            SetHeaderItems(_verticalControls, items.VerticalHeaderItems);

            SetAuthorizationItems(items);

            // The fragment brings new item objects, so selection is reapplied from the stored
            // absolute indices. This also pulls the selection back into the viewport if scrolling
            // moved it out.
            TrySelect(_selectedHorizontalItemIndex, _selectedVerticalItemIndex);
        }

        /// <summary>
        /// A scroll bar's value is the absolute index of the first visible column or row, because
        /// UpdateScrollRange sets Maximum to the total minus the visible count.
        /// </summary>
        private int HorizontalSkip => (int)HorizontalScrollBar.Value;
        private int VerticalSkip => (int)VerticalScrollBar.Value;

        private Size CurrentSize => new Size(ActualWidth, ActualHeight);

        /// <summary>
        /// Example: if 9 columns fit, 5 exist in total and 3 are shown, the expected count is 5 and
        /// the difference of 2 makes Resize add two columns. When nothing changed, only the scroll
        /// ranges and the item request run.
        /// </summary>
        private void Refresh(Size size)
        {
            // Recalculate maximal number of visible items.
            RecalculateMaxVisibleItems(size);

            // Adjust to the data actually available in data source.
            var expectedHorizontalItem = Math.Min(_maxHorizontalVisibleItems, _totalItems.TotalHorizontalItems);
            var expectedVerticalItem = Math.Min(_maxVerticalVisibleItems, _totalItems.TotalVerticalItems);

            var horizontalDiff = expectedHorizontalItem - _horizontalVisibleItems;
            var verticalDiff = expectedVerticalItem - _verticalVisibleItems;

            if (horizontalDiff != 0 || verticalDiff != 0)
            {
                _horizontalVisibleItems = expectedHorizontalItem;
                _verticalVisibleItems = expectedVerticalItem;

                // Each call also moves the opposite scroll bar to the last definition and
                // stretches its own scroll bar across the cells.
                Resize(horizontalDiff, MainGrid.ColumnDefinitions, HorizontalScrollBar, VerticalScrollBar, _horizontalResizeStrategy);
                Resize(verticalDiff, MainGrid.RowDefinitions, VerticalScrollBar, HorizontalScrollBar, _verticalResizeStrategy);

                _authorizationControls.SetSize(_horizontalVisibleItems, _verticalVisibleItems);
            }

            _suspendScrollValueChanged = true;
            UpdateScrollRange(HorizontalScrollBar, _totalItems.TotalHorizontalItems, _horizontalVisibleItems);
            UpdateScrollRange(VerticalScrollBar, _totalItems.TotalVerticalItems, _verticalVisibleItems);
            _suspendScrollValueChanged = false;

            RequestItems();
        }

        private void RecalculateMaxVisibleItems(Size size)
        {
            // The first grid child serves as the top-left header. Its width reserves the
            // row-header column and its height the column-header row.
            var top = (ContentControl)MainGrid.Children[0];
            var left = top;

            var w = left.ActualWidth;
            var vs = VerticalScrollBar.Width;
            var h = top.ActualHeight;
            var hs = HorizontalScrollBar.Height;

            // Example: width 500, header 150 and scroll bar 17 give (500 - 150 - 17) / 35 = 9.51,
            // so 9 columns. A negative result truncates toward zero and becomes 1.
            this._maxHorizontalVisibleItems = Math.Max(1, (int)((size.Width - w - vs) / CellSize));
            this._maxVerticalVisibleItems = Math.Max(1, (int)((size.Height - h - hs) / CellSize));
        }

        /// <summary>
        /// Clamps the absolute index into the visible range and writes it back through ref. With
        /// skip 10, 5 visible and index 3, the relative value -7 clamps to 0, giving index 10.
        /// </summary>
        private Option<ILockchartHeaderItem> SelectHeader(ref int? selectedItemIndex, int skip, int visibleItems, IList<ContentControl> controls)
        {
            if (visibleItems > 0)
            {
                // A null index counts as 0, so having no selection selects the first visible item.
                int relativeSelection = selectedItemIndex.GetValueOrDefault() - skip;
                int? constrainedRelativeSelection = Constrained(0, visibleItems - 1, relativeSelection);

                selectedItemIndex = constrainedRelativeSelection + skip;

                var item = GetHeaderItem(selectedItemIndex, skip, controls);
                item.MatchSome(i => i.IsSelected = true);

                return item;
            }
            else
            {
                selectedItemIndex = null;
                return Option.None<ILockchartHeaderItem>();
            }
        }

        private Option<ILockchartAuthorizationItem> SelectAuthorization(int? selectedHorizontalItemIndex, int? selectedVerticalItemIndex)
        {
            // Both indices are already clamped into the viewport by SelectHeader, so the cell
            // lookup stays within the container.
            if (_horizontalVisibleItems > 0 && _verticalVisibleItems > 0)
            {
                var item = GetAuthorizationItem(selectedHorizontalItemIndex, selectedVerticalItemIndex);
                item.MatchSome(i => i.IsSelected = true);

                return item;
            }
            else
            {
                return Option.None<ILockchartAuthorizationItem>();
            }
        }

        /// <summary>
        /// Old flags are cleared before the new ones are set, so at most one header per direction
        /// and one cell are selected. The cell is chosen only after both header indices have been
        /// clamped.
        /// </summary>
        private void TrySelect(int? horizontalIndex, int? verticalIndex)
        {
            Deselect();

            _selectedHorizontalItemIndex = horizontalIndex;
            _selectedVerticalItemIndex = verticalIndex;

            _selectedHorizontalItem = SelectHeader(ref _selectedHorizontalItemIndex, HorizontalSkip, _horizontalVisibleItems, _horizontalControls);
            _selectedVerticalItem = SelectHeader(ref _selectedVerticalItemIndex, VerticalSkip, _verticalVisibleItems, _verticalControls);

            _selectedAuthorizationItem = SelectAuthorization(_selectedHorizontalItemIndex, _selectedVerticalItemIndex);
        }

        private void Deselect()
        {
            _selectedHorizontalItem.MatchSome(i => i.IsSelected = false);
            _selectedHorizontalItem = Option.None<ILockchartHeaderItem>();

            _selectedVerticalItem.MatchSome(i => i.IsSelected = false);
            _selectedVerticalItem = Option.None<ILockchartHeaderItem>();

            _selectedAuthorizationItem.MatchSome(i => i.IsSelected = false);
            _selectedAuthorizationItem = Option.None<ILockchartAuthorizationItem>();
        }

        private Option<ILockchartHeaderItem> GetHeaderItem(int? index, int skip, IList<ContentControl> controls)
        {
            if (index.HasValue)
            {
                // Converts the absolute index to a viewport position; controls[i] holds the item
                // for HorizontalSkip + i or VerticalSkip + i.
                var relativeSelectedIndex = index - skip;

                return Option.Some((ILockchartHeaderItem)controls[relativeSelectedIndex.Value].Content);
            }
            else
            {
                return Option.None<ILockchartHeaderItem>();
            }
        }

        private Option<ILockchartAuthorizationItem> GetAuthorizationItem(int? horizontalIndex, int? verticalIndex)
        {
            if (horizontalIndex.HasValue && verticalIndex.HasValue)
            {
                var horizontalRelativeIndex = horizontalIndex.Value - HorizontalSkip;
                var verticalRelativeIndex = verticalIndex.Value - VerticalSkip;

                return Option.Some((ILockchartAuthorizationItem)_authorizationControls.GetControl(horizontalRelativeIndex, verticalRelativeIndex).Content);
            }
            else
            {
                return Option.None<ILockchartAuthorizationItem>();
            }
        }

        private static void SetHeaderItems(IList<ContentControl> controls, IReadOnlyList<ILockchartHeaderItem> items)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                controls[i].Content = items[i];
            }
        }

        private void SetAuthorizationItems(ILockchartMatrixFragment matrixFragment)
        {
            // Fragment coordinates are relative to the skips passed in the request, so x and y are
            // also the viewport positions of the cells.
            for (int x = 0; x < _horizontalVisibleItems; x++)
            {
                for (int y = 0; y < _verticalVisibleItems; y++)
                {
                    var item = matrixFragment.GetAuthorization(x, y);
                    _authorizationControls.SetContent(x, y, item);
                }
            }
        }

        /// <summary>
        /// Definitions have one leading entry and one trailing scroll bar entry around the cells.
        /// Example: with 4 definitions and a difference of +2, inserts at 3 and 4 give 6
        /// definitions. The opposite scroll bar moves to position 5, and this direction's scroll
        /// bar spans 4.
        /// </summary>
        private void Resize<T>(int sizeDifference, IList<T> definitionsCollection, ScrollBar sameOrientationScroll, ScrollBar oppositeOrientationScroll, ILockchartResizeStrategy<T> strategy)
        {
            // Remove excess controls.
            for (int i = sizeDifference; i < 0; i++)
            {
                // Count - 2 is the last cell definition, so the leading and trailing definitions
                // are kept.
                definitionsCollection.RemoveAt(definitionsCollection.Count - 2);
                strategy.RemoveLastHeaderControl();
            }

            // Add new controls.
            for (int i = 0; i < sizeDifference; i++)
            {
                // Inserting at Count - 1 keeps the scroll bar definition last. The strategy then
                // puts the new header at Count - 2.
                definitionsCollection.Insert(definitionsCollection.Count - 1, strategy.CreateDefinition(new GridLength(CellSize)));
                strategy.AppendHeaderControl(HeaderTemplateSelector);
            }

            var expectedCount = definitionsCollection.Count - 2;

            strategy.SetPosition(oppositeOrientationScroll, definitionsCollection.Count - 1);
            // Grid spans must be at least 1, so with no cells the span stays 1.
            strategy.SetSpan(sameOrientationScroll, Math.Max(1, expectedCount));
        }

        /// <summary>
        /// Example: 20 items with 9 visible give Maximum 11, and skip 11 shows items 11 to 19.
        /// Hidden, unlike Collapsed, keeps the scroll bar's layout space.
        /// </summary>
        private static void UpdateScrollRange(ScrollBar scroll, int totalNumberOfItems, int numberOfVisibleItems)
        {
            scroll.ViewportSize = numberOfVisibleItems;
            scroll.Maximum = Math.Max(0, totalNumberOfItems - numberOfVisibleItems);
            scroll.Visibility = scroll.Maximum > 0 ? Visibility.Visible : Visibility.Hidden;
        }

        private void ScrollBarOnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Any value change, from dragging, the wheel or arrow keys, requests the fragment at
            // the new offsets unless Refresh is running.
            if (!_suspendScrollValueChanged)
            {
                RequestItems();
            }
        }

        private void RequestItems()
        {
            DataSource?.SetItemsRequest(
                HorizontalSkip, _horizontalVisibleItems,
                VerticalSkip, _verticalVisibleItems);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // A standard wheel notch has a Delta of 120, so each notch scrolls one row; scrolling
            // up gives a positive Delta and a lower Value.
            VerticalScrollBar.Value -= e.Delta / 120.0;
        }

        private bool OnKeyPressed(Key key)
        {
            // Returning true marks the key as handled.
            switch (key)
            {
                case Key.Right:
                    MoveSelection(Direction.Positive, Direction.None);
                    return true;

                case Key.Left:
                    MoveSelection(Direction.Negative, Direction.None);
                    return true;

                case Key.Down:
                    MoveSelection(Direction.None, Direction.Positive);
                    return true;

                case Key.Up:
                    MoveSelection(Direction.None, Direction.Negative);
                    return true;

                case Key.Space:
                    ChangeAuthorization();
                    return true;

                default:
                    return false;
            }
        }

        private void MoveSelection(Direction horizontalDirection, Direction verticalDirection)
        {
            // A null index stays null after adding the step, so with no selection nothing scrolls
            // and TrySelect then picks the first visible items.
            var horizontalValue = Constrained(
                0, _totalItems.TotalHorizontalItems,
                _selectedHorizontalItemIndex + (int)horizontalDirection);

            // Scrolling happens before TrySelect, so the selection is clamped against the new
            // skip. The value change also requests the shifted fragment.
            ScrollViewportToIndex(horizontalValue, HorizontalSkip, _horizontalVisibleItems, HorizontalScrollBar);

            var verticalValue = Constrained(
                0, _totalItems.TotalVerticalItems,
                _selectedVerticalItemIndex + (int)verticalDirection);

            ScrollViewportToIndex(verticalValue, VerticalSkip, _verticalVisibleItems, VerticalScrollBar);

            TrySelect(horizontalValue, verticalValue);
        }

        private void ChangeAuthorization()
        {
            _selectedAuthorizationItem.MatchSome(i => i.ChangeAuthorization());
        }

        /// <summary>
        /// Moves the scroll bar by one step toward an index just outside the viewport; the scroll
        /// bar keeps its value within its Minimum and Maximum.
        /// </summary>
        private void ScrollViewportToIndex(int? desiredIndex, int skip, int visibleItems, ScrollBar scrollBar)
        {
            if (desiredIndex.HasValue)
            {
                if (desiredIndex.Value < skip)
                {
                    --scrollBar.Value;
                }
                else if (desiredIndex.Value >= skip + visibleItems)
                {
                    ++scrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Null passes through unchanged; otherwise the value is clamped to the inclusive range,
        /// for example Constrained(0, 5, 7) gives 5.
        /// </summary>
        private static int? Constrained(int bottomConstraint, int topConstraint, int? value)
        {
            return value.HasValue
                ? Math.Max(bottomConstraint, Math.Min(topConstraint, value.Value))
                : (int?)null;
        }
    }
}
