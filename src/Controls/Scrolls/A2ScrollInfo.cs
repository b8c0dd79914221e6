/*
 * Lays out children in wrapping rows and serves as the IScrollInfo for a ScrollViewer, counting
 * scroll positions in items rather than pixels. Extent comes from MaxPosition and
 * HorizontalMaxPosition, and the viewport from NumVisibleItems and NumVisibleHorizontalItems.
 * VerifyScrollData copies these into _Extent and _Viewport and clamps _Offset, and both layout
 * passes call it. Line, wheel and page commands, MakeVisible and the Sync methods move _Offset,
 * invalidate arrange, and make ScrollOwner re-read the getters. Changing either maximum re-runs
 * MeasureOverride with the last stored AvailableSize, and each AvailableSize change is reported
 * asynchronously through AvailableSizePropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Threading;

namespace Controls.Scrolls
{
    public class A2ScrollInfo : System.Windows.Controls.Panel, System.Windows.Controls.Primitives.IScrollInfo
    {
        #region static Definition
        /// <summary>
        /// Offsets are counted in items, so a line step moves one item and a wheel step moves
        /// three.
        /// </summary>
        private const double LineSize = 1.0;
        private const double WheelSize = 3.0;

        /// <summary>
        /// Children are measured without limits, so each reports its full natural size.
        /// </summary>
        private static Size InfiniteSize = new Size(double.PositiveInfinity, double.PositiveInfinity);

        #endregion

        /// <summary>
        /// Sets the horizontal extent (ExtentWidth) and the upper bound used by
        /// SetHorizontalOffset.
        /// </summary>
        public static readonly DependencyProperty HorizontalMaxPositionProperty =
            DependencyProperty.Register("HorizontalMaxPosition", typeof(double), typeof(A2ScrollInfo), new PropertyMetadata(OnHorizontalMaxPositionChanged));

        /// <summary>
        /// Sets the vertical extent (ExtentHeight), floored at zero, and the upper bound used by
        /// SetVerticalOffset.
        /// </summary>
        public static readonly DependencyProperty MaxPositionProperty =
            DependencyProperty.Register("MaxPosition", typeof(double), typeof(A2ScrollInfo), new PropertyMetadata(OnMaxPositionChanged));

        /// <summary>
        /// Sets the viewport height, so PageUp and PageDown move by this many items.
        /// </summary>
        public static readonly DependencyProperty NumVisibleItemsProperty =
            DependencyProperty.Register("NumVisibleItems", typeof(double), typeof(A2ScrollInfo), new PropertyMetadata(OnNumVisibleItemsChanged));

        /// <summary>
        /// Sets the viewport width. It has no change callback, so a new value only takes effect at
        /// the next VerifyScrollData.
        /// </summary>
        public static readonly DependencyProperty NumVisibleHorizontalItemsProperty =
            DependencyProperty.Register("NumVisibleHorizontalItems", typeof(double), typeof(A2ScrollInfo));

        /// <summary>
        /// Holds the last size passed to MeasureOverride, so the maximum-position callbacks can
        /// re-measure without a layout pass.
        /// </summary>
        public static readonly DependencyProperty AvailableSizeProperty =
            DependencyProperty.Register("AvailableSize", typeof(Size), typeof(A2ScrollInfo), new PropertyMetadata(OnAvailableSizeChanged));

        public static readonly DependencyProperty ItemDesiredSizeProperty =
            DependencyProperty.Register("ItemDesiredSize", typeof(Size), typeof(A2ScrollInfo), new PropertyMetadata(OnItemDesiredSizeChanged));

        /// <summary>
        /// Read by MakeVisible: when true, the view is treated as one item shorter, and child
        /// positions are rounded instead of floored.
        /// </summary>
        public static readonly DependencyProperty LastItemNotShownCompleteProperty = DependencyProperty.Register("LastItemNotShownComplete", typeof(bool), typeof(A2ScrollInfo));

        /// <summary>
        /// Read only when HorizontalMaxPosition changes on a panel whose Tag is the cross-datagrid
        /// part name; it then adds one to the new maximum.
        /// </summary>
        public static readonly DependencyProperty LastHorizontalItemNotShownCompleteProperty = DependencyProperty.Register("LastHorizontalItemNotShownComplete", typeof(bool), typeof(A2ScrollInfo));

        /// <summary>
        /// Read only when MaxPosition changes on a panel whose Tag is the cross-datagrid part name;
        /// it then adds one to the new maximum.
        /// </summary>
        public static readonly DependencyProperty LastVerticalItemNotShownCompleteProperty = DependencyProperty.Register("LastVerticalItemNotShownComplete", typeof(bool), typeof(A2ScrollInfo));


        private bool _CanHorizontallyScroll;
        private bool _CanVerticallyScroll;
        private System.Windows.Controls.ScrollViewer _ScrollOwner;
        private Vector _Offset;
        private Size _Extent;
        private Size _Viewport;

        /// <summary>
        /// Re-entrancy guards: the change callbacks increment their own property, which fires the
        /// same callback again, and the flag makes that nested call do nothing.
        /// </summary>
        private bool _ChangingMaxPosition;
        private bool _ChangingHorizontalMaxPosition;

        public event PropertyChangedEventHandler AvailableSizePropertyChanged;

        /// <summary>
        /// Captured on the constructing thread, so AvailableSizePropertyChanged handlers run on
        /// that thread's context rather than inside the layout pass.
        /// </summary>
        private readonly SynchronizationContext _context;

        public object A2ListViewParent { get; set; }


        #region Constructor

        public A2ScrollInfo()
        {
            _context = AsyncOperationManager.SynchronizationContext;
        }
        #endregion


        #region Declaration

        protected override Size MeasureOverride(Size availableSize)
        {
            // Stored first, so a size change is posted to listeners and later callbacks re-measure
            // with this exact size.
            AvailableSize = availableSize;

            double current = 0;
            double maximumX = 0;

            foreach (UIElement item in this.Children)
            {
                // Call Measure on each child...
                item.Measure(InfiniteSize);

                // A child that would overflow the row starts a new row. For example, at width 100,
                // children of width 60 and 50 end up on separate rows.
                if ((current + item.DesiredSize.Width) > availableSize.Width)
                {
                    current = 0;
                }

                current += item.DesiredSize.Width;

                if (current > maximumX)
                {
                    maximumX = current;
                }
            }

            // This size becomes the viewport passed to VerifyScrollData, which then overwrites its
            // height and width with the item counts.
            availableSize.Height = Math.Max(MaxPosition, 0);
            if (HorizontalMaxPosition > 0)
            {
                availableSize.Width = HorizontalMaxPosition;
            }
            VerifyScrollData(availableSize, new Size(maximumX, NumVisibleItems));

            if (_ScrollOwner != null)
            {
                _ScrollOwner.InvalidateScrollInfo();
            }

            // The desired size returned is the viewport in item counts (NumVisibleHorizontalItems
            // by NumVisibleItems), not a pixel size.
            return _Viewport;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (this.Children == null || this.Children.Count == 0)
            {
                return finalSize;
            }

            TranslateTransform tt = null;
            double current = 0;
            double columnHeight = 0;
            double shift = 0;
            double maximumX = 0;

            foreach (UIElement item in this.Children)
            {
                // Every child ends up with a TranslateTransform. One is created only if the child
                // has none, so an existing transform and its offsets are kept.
                tt = item.RenderTransform as TranslateTransform;

                if (tt == null)
                {
                    item.RenderTransformOrigin = new Point(0, 0);
                    tt = new TranslateTransform();
                    item.RenderTransform = tt;
                }


                // Here columnHeight is the tallest child of the current row, and shift accumulates
                // the heights of completed rows. With width 100, widths 60, 50 and 30 and heights
                // 20, 10 and 15: the second child wraps, shift becomes 20, the last row's height
                // is 15, and the total is 35.
                if ((current + item.DesiredSize.Width) > finalSize.Width)
                {
                    shift += columnHeight;

                    current = 0;
                    columnHeight = 0;
                }

                // Each child is arranged at the panel origin with its desired size. Its visible
                // position depends only on its render transform.
                item.Arrange(new Rect(0, 0, item.DesiredSize.Width, item.DesiredSize.Height));

                current += item.DesiredSize.Width;

                if (item.DesiredSize.Height > columnHeight)
                {
                    columnHeight = item.DesiredSize.Height;
                }

                if (current > maximumX)
                {
                    maximumX = current;
                }
            }

            shift += columnHeight;

            // The pixel size computed here is passed on, but VerifyScrollData then sets the stored
            // extent from MaxPosition and HorizontalMaxPosition.
            VerifyScrollData(finalSize, new Size(maximumX, shift));

            if (_ScrollOwner != null)
            {
                _ScrollOwner.InvalidateScrollInfo();
            }

            return finalSize;
        }

        #endregion

        #region IScrollInfo Members

        public ScrollViewer ScrollOwner
        {
            get
            {
                return _ScrollOwner;
            }
            set
            {
                _ScrollOwner = value;
            }
        }

        public bool CanHorizontallyScroll
        {
            get
            {
                return _CanHorizontallyScroll;
            }
            set
            {
                _CanHorizontallyScroll = value;
            }
        }

        public bool CanVerticallyScroll
        {
            get
            {
                return _CanVerticallyScroll;
            }
            set
            {
                _CanVerticallyScroll = value;
            }
        }

        public double ExtentHeight
        {
            get
            {
                return _Extent.Height;
            }
        }

        public double ExtentWidth
        {
            get
            {
                return _Extent.Width;
            }
        }

        public double HorizontalOffset
        {
            get
            {
                return _Offset.X;
            }
        }

        public double VerticalOffset
        {
            get
            {
                return _Offset.Y;
            }
        }

        public double ViewportHeight
        {
            get
            {
                return _Viewport.Height;
            }
        }

        public double ViewportWidth
        {
            get
            {
                return _Viewport.Width;
            }
        }

        public void LineDown()
        {
            SetVerticalOffset(VerticalOffset + LineSize);
        }

        public void LineUp()
        {
            SetVerticalOffset(VerticalOffset - LineSize);
        }

        public void LineLeft()
        {
            SetHorizontalOffset(HorizontalOffset - LineSize);
        }

        public void LineRight()
        {
            SetHorizontalOffset(HorizontalOffset + LineSize);
        }

        public void MouseWheelDown()
        {
            SetVerticalOffset(VerticalOffset + WheelSize);
        }

        public void MouseWheelUp()
        {
            SetVerticalOffset(VerticalOffset - WheelSize);
        }

        public void MouseWheelLeft()
        {
            SetHorizontalOffset(HorizontalOffset - WheelSize);
        }

        public void MouseWheelRight()
        {
            SetHorizontalOffset(HorizontalOffset + WheelSize);
        }

        public void PageDown()
        {
            // Pages by the viewport height, which is NumVisibleItems. With 20 visible items, one
            // page moves 20 items before SetVerticalOffset clamps.
            SetVerticalOffset(VerticalOffset + ViewportHeight);
        }

        public void PageUp()
        {
            SetVerticalOffset(VerticalOffset - ViewportHeight);
        }

        public void PageLeft()
        {
            SetHorizontalOffset(HorizontalOffset - ViewportWidth);
        }

        public void PageRight()
        {
            SetHorizontalOffset(HorizontalOffset + ViewportWidth);
        }


        #endregion

        #region Dependency-Props Declaration

        /// <summary>
        /// Gets or sets HorizontalMaxPosition.
        /// </summary>
        [Description("HorizontalMaxPosition for the listview"), Category("Layout")]
        public double HorizontalMaxPosition
        {
            // Values of zero or less leave MeasureOverride's width alone, but they still become
            // ExtentWidth in VerifyScrollData.
            get
            {
                return (double)GetValue(HorizontalMaxPositionProperty);
            }
            set
            {
                SetValue(HorizontalMaxPositionProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets MaxPosition.
        /// </summary>
        [Description("MaxPosition for the listview"), Category("Layout")]
        public double MaxPosition
        {
            get
            {
                return (double)GetValue(MaxPositionProperty);
            }
            set
            {
                SetValue(MaxPositionProperty, value);
            }
        }


        /// <summary>
        /// OnMaxPositionChanged.
        /// </summary>
        private static void OnMaxPositionChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            // The cast is unchecked, so this callback assumes it is registered only on
            // A2ScrollInfo.
            var that = (A2ScrollInfo)source;

            try
            {
                if (e.OldValue != e.NewValue && (!that._ChangingMaxPosition))
                {
                    that._ChangingMaxPosition = true;

                    // For the cross-datagrid part, a partly shown last row adds one more scroll
                    // step. For example, a new value of 40 becomes 41, and the nested callback
                    // this triggers exits because the guard flag is set.
                    if (that.Tag != null && that.Tag.ToString() == "PART_SCROLLVIEWERINFO_CROSSDATAGRID" && that.LastVerticalItemNotShownComplete)
                    {
                        that.MaxPosition++;
                    }

                    //Force the size update because the scrollviewr this is attached to only picks up on the extent change.
                    that.MeasureOverride(that.AvailableSize);

                    // Any exception thrown while re-measuring is swallowed by the empty catch
                    // below.
                    that._ChangingMaxPosition = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// OnHorizontalMaxPositionChanged.
        /// </summary>
        private static void OnHorizontalMaxPositionChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var that = (A2ScrollInfo)source;

            try
            {
                if (e.OldValue != e.NewValue && (!that._ChangingHorizontalMaxPosition))
                {
                    that._ChangingHorizontalMaxPosition = true;

                    // Horizontal counterpart of the MaxPosition rule: a partly shown last column
                    // raises the maximum by one.
                    if (that.Tag != null && that.Tag.ToString() == "PART_SCROLLVIEWERINFO_CROSSDATAGRID" && that.LastHorizontalItemNotShownComplete)
                    {
                        that.HorizontalMaxPosition++;
                    }

                    //Force the size update because the scrollviewr this is attached to only picks up on the extent change.
                    that.MeasureOverride(that.AvailableSize);

                    that._ChangingHorizontalMaxPosition = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// OnItemDesiredSizeChanged.
        /// </summary>
        private static void OnItemDesiredSizeChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }



        /// <summary>
        /// Gets or sets NumVisibleItems.
        /// </summary>
        [Description("Num of visible Items for the listview"), Category("Layout")]
        public double NumVisibleItems
        {
            // Also the Y size that MeasureOverride passes to VerifyScrollData as the extent.
            get
            {
                return (double)GetValue(NumVisibleItemsProperty);
            }
            set
            {
                SetValue(NumVisibleItemsProperty, value);
            }
        }


        /// <summary>
        /// OnNumVisibleItemsChanged.
        /// </summary>
        private static void OnNumVisibleItemsChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }



        /// <summary>
        /// Gets or sets NumVisibleHorizontalItems.
        /// </summary>
        [Description("Num of visible Items for the listview"), Category("Layout")]
        public double NumVisibleHorizontalItems
        {
            get
            {
                return (double)GetValue(NumVisibleHorizontalItemsProperty);
            }
            set
            {
                SetValue(NumVisibleHorizontalItemsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets AvailableSize.
        /// </summary>
        [Description("AvailableSize for the listview"), Category("Layout")]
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

        /// <summary>
        /// OnAvailableSizeChanged.
        /// </summary>
        private static void OnAvailableSizeChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            A2ScrollInfo source = (A2ScrollInfo)s;
            // The handler is read before posting, so a subscriber added or removed after this
            // change does not affect the posted call.
            PropertyChangedEventHandler propertyHandler = source.AvailableSizePropertyChanged;

            if (propertyHandler != null)
            {
                // Post queues the call and returns at once, so listeners see the change after the
                // current layout pass finishes.
                source._context.Post((object sender) =>
                {
                    propertyHandler(source, new PropertyChangedEventArgs("AvailableSize"));
                }, null);
            }
        }



        /// <summary>
        /// Gets or sets ItemDesiredSize.
        /// </summary>
        [Description("Desired Size for the listview item"), Category("Layout")]
        public Size ItemDesiredSize
        {
            // Its height is the pixel height of one item. CalculateNewVerticalOffset divides by it
            // to turn a child's top into an item index.
            get
            {
                return (Size)GetValue(ItemDesiredSizeProperty);
            }
            set
            {
                SetValue(ItemDesiredSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets LastItemNotShownComplete.
        /// </summary>
        [Description("Desired Size for the listview item"), Category("Layout")]
        public bool LastItemNotShownComplete
        {
            // The description text matches ItemDesiredSize, but the value is a flag, read only by
            // MakeVisible.
            get
            {
                return (bool)GetValue(LastItemNotShownCompleteProperty);
            }
            set
            {
                SetValue(LastItemNotShownCompleteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets LastHorizontalItemNotShownComplete.
        /// </summary>
        [Description("Desired Size for the listview item"), Category("Layout")]
        public bool LastHorizontalItemNotShownComplete
        {
            get
            {
                return (bool)GetValue(LastHorizontalItemNotShownCompleteProperty);
            }
            set
            {
                SetValue(LastHorizontalItemNotShownCompleteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets LastVerticalItemNotShownComplete.
        /// </summary>
        [Description("Desired Size for the listview item"), Category("Layout")]
        public bool LastVerticalItemNotShownComplete
        {
            get
            {
                return (bool)GetValue(LastVerticalItemNotShownCompleteProperty);
            }
            set
            {
                SetValue(LastVerticalItemNotShownCompleteProperty, value);
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// MakeVisible
        /// </summary>
        public Rect MakeVisible_DontDelete(Visual visual, Rect rectangle)
        {
            // If we have no next-nearest scrollable parent and we recieved a
            // request to make something visible then we need to determine what
            // to do and how to avoid things moving in and out of the view area
            // Eg. a bold text enty with no space on the right will wrap to a new
            // line and then will jump back again - not good ;)

            // Verify the given rect - is not empty and the visual is a child of this panel
            if (rectangle.IsEmpty || visual == null || (object)visual == (object)this || !IsAncestorOf(visual))
            {
                // An empty rectangle, a null visual, the panel itself or a visual outside this
                // panel gives Rect.Empty, and the offsets are left unchanged.
                return Rect.Empty;
            }

            // Get the position of the visual relative to the
            // this scroll panel so we can get that into our 
            // viewing coordinates.
            rectangle = visual.TransformToAncestor(this).TransformBounds(rectangle);

            // Create a rectangle that represents our current view
            Rect viewRect = new Rect(this.HorizontalOffset, this.VerticalOffset, this.ViewportWidth, this.AvailableSize.Height);

            // Update the rectangle we are tryign to make visible to absolute
            // values so we can compare it directly to our viewing rectangle.
            rectangle.X += viewRect.X;
            // The view height here is AvailableSize.Height, the last measured size, not the
            // item-count viewport.
            rectangle.Y += viewRect.Y;

            // Now calculate how much we need to adjust our viewing rectangle and update it
            viewRect.X = CalculateNewScrollOffset(viewRect.Left, viewRect.Right, rectangle.Left, rectangle.Right);
            viewRect.Y = CalculateNewScrollOffset(viewRect.Top, viewRect.Bottom, rectangle.Top, rectangle.Bottom);

            // Now that we have the viewing rectangle setup we can update
            // the scroll offsets and then also update the visible portion
            // of the rectangle that we were asked to make visible.
            SetHorizontalOffset(viewRect.X);
            // The offsets are set before clipping, so the returned rectangle reflects the offsets
            // as clamped by SetHorizontalOffset and SetVerticalOffset.
            SetVerticalOffset(viewRect.Y);

            rectangle.Intersect(viewRect);
            rectangle.X -= viewRect.X;
            rectangle.Y -= viewRect.Y;

            // The returned rectangle is the part of the requested area that is inside the new
            // view, relative to the view's top-left corner.
            return rectangle;
        }

        #endregion
        /// <summary>
        /// MakeVisible
        /// </summary>
        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            // Verify the given rect - is not empty and the visual is a child of this panel
            if (rectangle.IsEmpty
                || visual == null
                || (object)visual == (object)this
                || !IsAncestorOf(visual))
            {
                // Returns Rect.Empty for the same invalid inputs as MakeVisible_DontDelete.
                return Rect.Empty;
            }

            // Get the position of the visual relative to the
            // this scroll panel so we can get that into our 
            // viewing coordinates.
            rectangle = visual.TransformToAncestor(this).TransformBounds(rectangle);

            // Create a rectangle that represents our current view
            Rect viewRect;

            if (LastItemNotShownComplete)
            {
                // The view is measured in items from zero, which is the current top. With 10
                // visible items, the last valid index is 8 when the last item is partly shown, and
                // 9 otherwise.
                viewRect = new Rect(0, 0, this.ViewportWidth, Math.Max(NumVisibleItems - 2, 0));
            }
            else
            {
                viewRect = new Rect(0, 0, this.ViewportWidth, Math.Max(NumVisibleItems - 1, 0));
            }

            // Only the vertical offset is adjusted here, and the horizontal offset is never
            // changed.
            var verticalOffset = CalculateNewVerticalOffset(viewRect.Top, viewRect.Bottom, rectangle.Top, rectangle.Bottom, NumVisibleItems, ItemDesiredSize, LastItemNotShownComplete);

            // Compared by integer part, so a target within the same whole item is ignored.
            if ((int)_Offset.Y != (int)verticalOffset)
            {
                SetVerticalOffset(verticalOffset);
            }

            // Returns the child's bounds in panel coordinates, unclipped and not shifted by the
            // new offset.
            return rectangle;
        }
        /// <summary>
        /// Turns a child's pixel top into an item index relative to the view, then returns the
        /// offset that brings that index into view. Without a partly shown item, a top of 125 at 25
        /// pixels per item is index 5, and an index of 12 against a bottom of 9 scrolls down by 3.
        /// With one, and 10 visible items, index 9 scrolls down by 1. A top of -50 gives index -2
        /// and scrolls up by 2. Any other index keeps the current offset.
        /// </summary>
        private double CalculateNewVerticalOffset(double topView, double bottomView, double topChild, double bottomChild, double numVisibleItems, Size itemDesiredSize, bool lasItemNotShownComplete)
        {
            var newOffset = -1d;

            if (lasItemNotShownComplete)
            {
                // With a partial last item, rounding counts a child that is more than half way
                // down as the next index.
                newOffset = (Math.Round(topChild / itemDesiredSize.Height));
            }
            else
            {
                newOffset = (Math.Floor(topChild / itemDesiredSize.Height));
            }

            // A zero item height makes the index infinite for a non-zero top, and
            // SetVerticalOffset ignores infinite offsets.
            if (!lasItemNotShownComplete && newOffset > bottomView)
            {
                return _Offset.Y + (newOffset - Math.Round(bottomView));
            }

            if (lasItemNotShownComplete && newOffset + 1 == _Viewport.Height)
            {
                return _Offset.Y + (newOffset - Math.Round(bottomView));
            }

            if (newOffset < topView)
            {
                return _Offset.Y - (Math.Round(topView) - newOffset);
            }

            return _Offset.Y;
        }

        /// <summary>
        /// Works on one axis in content coordinates and returns the new start of the view. With a
        /// view from 0 to 100 and a child from 120 to 150, the child is Below and not Larger, so
        /// the result is 150 - 100 = 50, which lines the child's bottom up with the view's bottom.
        /// </summary>
        private static double CalculateNewScrollOffset(double topView, double bottomView, double topChild, double bottomChild)
        {
            // an item is above the top of the visible view 
            bool Above = topChild < topView && bottomChild < bottomView;

            // an item is below the bottom of the visible view 
            bool Below = (bottomChild > bottomView && topChild > topView);

            // The child is too large to fit
            bool Larger = (bottomChild - topChild > (bottomView - topView));

            // we don't need to scroll
            if (!Above && !Below)
                return topView;

            // We scroll to the top but don't fit or are at the bottom but don't fit 
            // then scroll down by the difference between the child top and the current
            // view
            if (Above && !Larger || Below & Larger)
                return topChild;

            // If the child doesn't fit at all, take the bottom - view to to scroll so child bottom is in view.
            return (bottomChild - (bottomView - topView));
        }

        /// <summary>
        /// Infinite viewport sides are replaced by the extent, but both viewport sides are then
        /// replaced by the item counts anyway. The offsets are clamped to [0, extent - viewport]:
        /// with MaxPosition 50 and 20 visible items, Y is kept between 0 and 30, and it becomes 0
        /// when the extent is smaller than the viewport.
        /// </summary>
        protected void VerifyScrollData(Size viewport, Size extent)
        {
            if (double.IsInfinity(viewport.Width))
            {
                viewport.Width = extent.Width;
            }

            if (double.IsInfinity(viewport.Height))
            {
                viewport.Height = extent.Height;
            }

            _Extent = extent;
            // A negative MaxPosition gives a height of zero. The width is taken as is, so a
            // negative HorizontalMaxPosition stays negative.
            _Extent.Height = Math.Max(MaxPosition, 0);
            _Extent.Width = HorizontalMaxPosition;

            _Viewport = viewport;
            _Viewport.Height = NumVisibleItems;
            _Viewport.Width = NumVisibleHorizontalItems;

            _Offset.X = Math.Max(0, Math.Min(_Offset.X, ExtentWidth - ViewportWidth));
            _Offset.Y = Math.Max(0, Math.Min(_Offset.Y, ExtentHeight - ViewportHeight));

            if (ScrollOwner != null)
            {
                ScrollOwner.InvalidateScrollInfo();
            }
        }

        public void SetHorizontalOffset(double offset)
        {
            // The upper bound is HorizontalMaxPosition minus ViewportWidth, with no extra step,
            // unlike the vertical case.
            offset = Math.Max(0, Math.Min(offset, HorizontalMaxPosition - ViewportWidth));

            // Only a change in the integer part is stored. For example, moving from 3.2 to 3.9
            // keeps 3.2 and triggers no arrange.
            if ((int)offset != (int)_Offset.X)
            {
                _Offset.X = offset;
                InvalidateArrange();
            }
        }

        public void SetVerticalOffset(double offset)
        {
            // Infinite offsets are ignored and do not refresh the owner.
            if (offset == Double.NegativeInfinity || offset == Double.PositiveInfinity)
            {
                return;
            }
            // The upper bound allows one step past VerifyScrollData's limit. For example, with
            // MaxPosition 50 and 20 visible items, the limit here is 31, whereas the next
            // VerifyScrollData clamps the offset to 30.
            offset = Math.Max(0, Math.Min(offset, MaxPosition - ViewportHeight + 1));

            if ((int)offset != (int)_Offset.Y)
            {
                _Offset.Y = offset;
                InvalidateArrange();
            }

            // ScrollOwner must be set before this is called, because the owner is refreshed even
            // when the offset does not change.
            ScrollOwner.InvalidateScrollInfo();
        }

        /// <summary>
        /// Zeroes both offsets without arranging or refreshing the owner, so the caller must
        /// trigger the next layout.
        /// </summary>
        public void ResetScrollInfo()
        {
            _Offset.X = 0;
            _Offset.Y = 0;
        }

        /// <summary>
        /// Swaps the X and Y offsets without clamping them or invalidating, so the next
        /// VerifyScrollData clamps each one against its own axis.
        /// </summary>
        public void SwapScrollInfo()
        {
            var tmpOffset = _Offset.X;

            _Offset.X = _Offset.Y;
            _Offset.Y = tmpOffset;
        }

        /// <summary>
        /// Stores value minus one without clamping. For example, a value of 5 gives an offset of 4.
        /// ScrollOwner must be set.
        /// </summary>
        public void SyncScrollInfoX(double value)
        {
            _Offset.X = value - 1;
            InvalidateArrange();
            ScrollOwner.InvalidateScrollInfo();
        }
        /// <summary>
        /// Vertical counterpart of SyncScrollInfoX: it stores value minus one with no bounds check.
        /// ScrollOwner must be set.
        /// </summary>
        public void SyncScrollInfoY(double value)
        {
            _Offset.Y = value - 1;
            InvalidateArrange();
            ScrollOwner.InvalidateScrollInfo();
        }
    }
}
