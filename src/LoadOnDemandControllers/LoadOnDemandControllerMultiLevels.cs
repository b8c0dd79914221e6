namespace LoadOnDemandControllers
{
    using System;
    using System.Linq;

    using Interfaces.ClassFactory;
    using Interfaces.Collections;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Interfaces.Managers;
    using Interfaces.Services;

    using Types.General;

    /// <summary>
    /// Paged tree list: BufferItems holds the group nodes read through LoadData(from, to, null),
    /// each node holds a sub-buffer of its children read through LoadData(from, to, node), and
    /// VisibleItems shows NumVisibleItems rows from the 1-based display row Position on, where an
    /// opened node is followed by its children. The subclass knows its item types and keeps the
    /// per-node state; this class moves the window and reads the buffers whose thresholds it
    /// crosses.
    /// </summary>
    public abstract class LoadOnDemandControllerMultiLevels<T> : LoadOnDemandControllerBase<T>
        where T : class
    {
        private double _Position = 1;
        private double _TotalRecords;
        private int _IncPosition;
        private bool _BufferRead;

        protected LoadOnDemandControllerMultiLevels(IClassFactory classfactory, ISystemContext systemContext = null, bool initialize = false)
            : base(classfactory)
        {
            if (initialize)
            {
                this.Initialize();
            }
        }

        protected IMessageManager MessageManager => this.ClassFactory.Managers.MessageManager();

        /// <summary>
        /// Buffer window and state of every group node, set by the subclass.
        /// </summary>
        public IBasicInfoItems BasicInfoItems { get; set; }

        /// <summary>
        /// Opened or closed state of each node by id, kept across reloads.
        /// </summary>
        public LoadOnDemandControllerNodeManager LoadOnDemandControllerNodeManager { get; } = new LoadOnDemandControllerNodeManager();

        /// <summary>
        /// Display rows of the list: the nodes plus the children of the opened ones.
        /// </summary>
        public double TotalRecords
        {
            get
            {
                return this._TotalRecords;
            }

            set
            {
                this._TotalRecords = value;
                this.Changed(nameof(this.TotalRecords));
            }
        }

        /// <summary>
        /// 1-based display row of the first visible row; setting it moves the window.
        /// </summary>
        public double Position
        {
            get
            {
                return this._Position;
            }

            set
            {
                double old = this._Position;
                this.SetPositionWithoutChanged = this.NumVisibleItems > 0 ? Math.Min(value, Math.Max(1, this.TotalRecords - this.NumVisibleItems + 1)) : value;
                int forwardItemsToMove = (int)this._Position - (int)old;
                if (forwardItemsToMove != 0)
                {
                    this.MoveList(forwardItemsToMove, true, true);
                }

                this.Changed(nameof(this.Position));
            }
        }

        /// <summary>
        /// Sets Position without moving the window or raising the change; the caller moves the
        /// window through MoveList.
        /// </summary>
        public double SetPositionWithoutChanged
        {
            set
            {
                this._Position = Math.Max(1, value);
            }
        }

        /// <summary>
        /// Sets TotalRecords without raising the change.
        /// </summary>
        public double SetTotalRecordsWithoutChanged
        {
            set
            {
                this._TotalRecords = value;
            }
        }

        /// <summary>
        /// Scroll offset from the first row: Position - 1.
        /// </summary>
        public int IncPosition
        {
            get
            {
                return this._IncPosition;
            }

            set
            {
                this._IncPosition = value;
                if ((int)this.Position != value + 1)
                {
                    this.Position = value + 1;
                }

                this.Changed(nameof(this.IncPosition));
            }
        }

        /// <summary>
        /// Reads rows fromRange..toRange (1-based): the nodes when item is null, else the children
        /// of the node item. Null when the read failed.
        /// </summary>
        public abstract ILoadOnDemandDataReadInformation<T> LoadData(int fromRange, int toRange, object item);

        /// <summary>
        /// Keeps the node state of a node read into the buffer (op Add) or changed.
        /// </summary>
        public abstract void OperationNodeInList(T item, OperationType op, bool goDown, int position, bool executeStatusNode);

        /// <summary>
        /// The row that follows lastItem, or null at the end.
        /// </summary>
        public abstract T GetItemToInsertAtTheEndOfVisibleItems(T lastItem);

        /// <summary>
        /// The row above firstItem, or null at the top.
        /// </summary>
        public abstract T GetItemToInsertAtTheBeginningOfVisibleItems(T firstItem);

        /// <summary>
        /// item left the window at the top (forwardItemsToMove > 0) or at the bottom.
        /// </summary>
        public abstract void UpdateItemRemovedInfo(T item, int forwardItemsToMove);

        /// <summary>
        /// The row at display row posItem, with the buffers positioned on it.
        /// </summary>
        public abstract T GetFirsItemToShow(int posItem, bool goDown);

        /// <summary>
        /// One node state entry for each node first read.
        /// </summary>
        public abstract void InitializeBasicInfoItems(ILoadOnDemandDataReadInformation<T> dataInfo);

        /// <summary>
        /// Reads (through PopulateBuffer) the node and child buffers that the window at display row
        /// position needs.
        /// </summary>
        public abstract void CheckIfItIsNeededPopulate(int forwardItemsToMove, int position);

        /// <summary>
        /// Sets the visible child range of item's node; returns the node id so that the next rows of
        /// the same node are skipped, 0 for a node row.
        /// </summary>
        public abstract int RecalculateFromToVisible(object item, bool goDown, int inc, int lastGroupingId);

        /// <summary>
        /// Reads the nodes and shows the first window.
        /// </summary>
        public override void Initialize()
        {
            this.Initializating = true;
            this.Error = false;
            this.ConcurrencyErrorDetected = false;
            this.VisibleItems.Clear();
            this.BufferItems.Clear();
            this.BasicInfoItems?.Clear();
            this._Position = 1;
            this._TotalRecords = 0;
            ILoadOnDemandDataReadInformation<T> info = this.LoadData(1, this.BufferInfo.BufferSize, null);
            if (info == null)
            {
                this.Initializating = false;
                return;
            }

            this.InitializeBasicInfoItems(info);
            this._TotalRecords = info.TotalRecords;
            this.FillBuffer(info, 1, true, this.BufferItems, null, this.BufferInfo);
            this.Initializating = false;
            this.Initialized = true;
            this.SettingUXList = false;
            this.FillVisibleItems(true);
            this.Changed(nameof(this.TotalRecords));
            this.Changed(nameof(this.Position));
        }

        /// <summary>
        /// Moves the window forwardItemsToMove rows down (up when negative). With positionSet the
        /// caller has already set Position; with populate the buffers the new window needs are read
        /// (a long move: before filling the window again; a move shorter than the window: after
        /// shifting it row by row, filling it again when a buffer was read).
        /// </summary>
        public void MoveList(int forwardItemsToMove, bool positionSet, bool populate, bool notify = false)
        {
            if (!positionSet)
            {
                this.SetPositionWithoutChanged = this.Position + forwardItemsToMove;
            }

            if (this.Initialized && forwardItemsToMove != 0 && this.NumVisibleItems > 0)
            {
                bool goDown = forwardItemsToMove > 0;
                if (this.VisibleItems.Count == 0 || Math.Abs(forwardItemsToMove) >= this.NumVisibleItems)
                {
                    if (!populate || this.Populate(forwardItemsToMove))
                    {
                        this.FillVisibleItems(goDown);
                    }
                }
                else
                {
                    for (int i = 0; i < Math.Abs(forwardItemsToMove); i++)
                    {
                        if (goDown ? !this.ShiftDown() : !this.ShiftUp())
                        {
                            break;
                        }
                    }

                    // Rows moved out of a buffer read again are other objects now: the window is
                    // filled from the new buffers.
                    this._BufferRead = false;
                    if (populate && !this.Populate(forwardItemsToMove))
                    {
                        return;
                    }

                    if (this._BufferRead)
                    {
                        this.FillVisibleItems(goDown);
                    }
                    else
                    {
                        this.RecalculateVisible(goDown, forwardItemsToMove);
                    }
                }
            }

            if (notify)
            {
                this.Changed(nameof(this.Position));
            }
        }

        /// <summary>
        /// Reads the buffers the window at Position needs; false when the data changed meanwhile.
        /// </summary>
        private bool Populate(int forwardItemsToMove)
        {
            this.CheckIfItIsNeededPopulate(forwardItemsToMove, (int)this.Position);
            return !this.ConcurrencyErrorDetected;
        }

        /// <summary>
        /// Reads a buffer of bufferInfo.BufferSize rows around position (starting a quarter of a
        /// buffer above it going down, ending a quarter below it going up) into buffer: the nodes
        /// when parent is null, else parent's children. total is the count known before the read; a
        /// read that finds another count sets ConcurrencyErrorDetected and keeps the old buffer.
        /// </summary>
        public void PopulateBuffer(bool goDown, int position, int total, IDispatchingObservableCollection<T> buffer, T parent, ILoadOnDemandBufferInfo bufferInfo, int forwardItemsToMove)
        {
            int size = bufferInfo.BufferSize > 0 ? bufferInfo.BufferSize : this.BufferInfo.BufferSize;
            int from = goDown ? position - (size / 4) : position - size + (size / 4) + 1;
            from = Math.Max(1, Math.Min(from, total - size + 1));
            ILoadOnDemandDataReadInformation<T> info = this.LoadData(from, from + size - 1, parent);
            if (info == null)
            {
                return;
            }

            if (info.TotalRecords != total)
            {
                this.ConcurrencyErrorDetected = true;
                return;
            }

            // Reading a buffer again changes what is held, not the rows the list counts.
            double totalRecords = this._TotalRecords;
            this.FillBuffer(info, from, goDown, buffer, parent, bufferInfo);
            this._TotalRecords = totalRecords;
            this._BufferRead = true;
        }

        /// <summary>
        /// True when the window going up at position needs the rows above the buffer: nothing is
        /// held yet, or position is above the top threshold (0 when the buffer starts at row 1).
        /// </summary>
        public bool TopBufferThresholdCrossed(int position, int threshold, int sizeCache, int bufferSize, int totalRecords)
        {
            if (totalRecords <= 0)
            {
                return false;
            }

            return sizeCache == 0 || (threshold > 0 && position < threshold);
        }

        /// <summary>
        /// True when the window going down at position needs the rows below the buffer: nothing is
        /// held yet, or position is below the bottom threshold (totalRecords when the buffer holds
        /// the last row).
        /// </summary>
        public bool BottomBufferThresholdCrossed(int position, int threshold, int sizeCache, int bufferSize, int totalRecords)
        {
            if (totalRecords <= 0)
            {
                return false;
            }

            return sizeCache == 0 || (threshold >= 0 && threshold < totalRecords && position > threshold);
        }

        /// <summary>
        /// A child row was removed from an opened node: the list counts one row less, and when the
        /// row was shown, the next row moves into the window, or the window moves up one row at the
        /// end of the list.
        /// </summary>
        public void RefreshRemoveItemFromNode(bool fromVisibles)
        {
            this.SetTotalRecordsWithoutChanged = Math.Max(0, this.TotalRecords - 1);
            if (fromVisibles && this.NumVisibleItems > 0)
            {
                T next = this.VisibleItems.Count > 0 ? this.GetItemToInsertAtTheEndOfVisibleItems(this.VisibleItems[this.VisibleItems.Count - 1]) : null;
                if (next != null)
                {
                    this.VisibleItems.Add(next);
                }
                else if (this.Position > 1 && this.VisibleItems.Count > 0)
                {
                    T previous = this.GetItemToInsertAtTheBeginningOfVisibleItems(this.VisibleItems[0]);
                    if (previous != null)
                    {
                        this.VisibleItems.Insert(0, previous);
                        this.SetPositionWithoutChanged = this.Position - 1;
                    }
                }

                this.RecalculateVisible(true, 0);
            }

            this.Changed(nameof(this.TotalRecords));
            this.Changed(nameof(this.Position));
        }

        protected override void RefreshVisibleItems()
        {
            if (this.Initialized)
            {
                this.FillVisibleItems(true);
            }
        }

        private void FillBuffer(ILoadOnDemandDataReadInformation<T> info, int from, bool goDown, IDispatchingObservableCollection<T> buffer, T parent, ILoadOnDemandBufferInfo bufferInfo)
        {
            buffer.Clear();
            foreach (T item in info.Data ?? Enumerable.Empty<T>())
            {
                buffer.Add(item);
                if (parent == null)
                {
                    this.OperationNodeInList(item, OperationType.Add, goDown, from + buffer.Count - 1, false);
                }
            }

            bufferInfo.BufferTop = from;
            bufferInfo.BufferBottom = from + buffer.Count - 1;
            bufferInfo.TotalRecords = info.TotalRecords;
            Tuple<int, int> thresholds = this.CalculateBufferThresholds(from, bufferInfo.BufferSize, (int)info.TotalRecords, 0);
            bufferInfo.BufferTopThreshold = thresholds.Item1;
            bufferInfo.BufferBottomThreshold = thresholds.Item2;
        }

        /// <summary>
        /// Shows the rows from Position on: the row there, then each following row until the
        /// window is full or the list ends.
        /// </summary>
        private void FillVisibleItems(bool goDown)
        {
            this.VisibleItems.Clear();
            if (this.NumVisibleItems <= 0)
            {
                return;
            }

            T item = this.GetFirsItemToShow((int)this.Position, goDown);
            while (item != null)
            {
                this.VisibleItems.Add(item);
                item = this.VisibleItems.Count < this.NumVisibleItems ? this.GetItemToInsertAtTheEndOfVisibleItems(item) : null;
            }

            this.RecalculateVisible(goDown, 0);
        }

        /// <summary>
        /// The top row leaves the window and the row after the last one comes in.
        /// </summary>
        private bool ShiftDown()
        {
            if (this.VisibleItems.Count == 0)
            {
                return false;
            }

            T first = this.VisibleItems[0];
            this.VisibleItems.RemoveAt(0);
            this.UpdateItemRemovedInfo(first, 1);
            T next = this.VisibleItems.Count > 0 ? this.GetItemToInsertAtTheEndOfVisibleItems(this.VisibleItems[this.VisibleItems.Count - 1]) : null;
            if (next != null)
            {
                this.VisibleItems.Add(next);
            }

            return true;
        }

        /// <summary>
        /// The row above the first one comes in and the last row leaves a full window.
        /// </summary>
        private bool ShiftUp()
        {
            T previous = this.VisibleItems.Count > 0 ? this.GetItemToInsertAtTheBeginningOfVisibleItems(this.VisibleItems[0]) : null;
            if (previous == null)
            {
                return false;
            }

            this.VisibleItems.Insert(0, previous);
            if (this.VisibleItems.Count > this.NumVisibleItems)
            {
                T last = this.VisibleItems[this.VisibleItems.Count - 1];
                this.VisibleItems.RemoveAt(this.VisibleItems.Count - 1);
                this.UpdateItemRemovedInfo(last, -1);
            }

            return true;
        }

        private void RecalculateVisible(bool goDown, int inc)
        {
            int lastGroupingId = 0;
            foreach (T item in this.VisibleItems.ToList())
            {
                lastGroupingId = this.RecalculateFromToVisible(item, goDown, inc, lastGroupingId);
            }
        }
    }
}
