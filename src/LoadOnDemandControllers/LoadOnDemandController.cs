namespace LoadOnDemandControllers
{
    using System;
    using System.Collections.Generic;

    using Interfaces.ClassFactory;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.Collections;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Services;

    using Types.List;

    using Utilities;

    /// <summary>
    /// Paged list: a buffer of records read through LoadData around Position, and the window of
    /// NumVisibleItems records shown from Position on (1-based). The buffer is read again when the
    /// window crosses one of its thresholds.
    /// </summary>
    public abstract class LoadOnDemandController<T> : LoadOnDemandControllerBase<T>
    {
        private int _IncPosition;

        protected LoadOnDemandController(IClassFactory classfactory, ISystemContext systemContext = null, bool initialize = false)
            : base(classfactory)
        {
            if (initialize)
            {
                this.Initialize();
            }
        }

        /// <summary>
        /// True while the controller itself moves the window, so the owner does not take the
        /// selection changes that follow as the user's.
        /// </summary>
        public bool RecoveringSelectionImpersonate { get; private set; }

        public double TotalRecords => this.BufferInfo.TotalRecords;

        /// <summary>
        /// 1-based position of the first visible record; setting it moves the window, reading the
        /// buffer again when needed.
        /// </summary>
        public int Position
        {
            get
            {
                return this.BufferInfo.Position;
            }

            set
            {
                this.BufferInfo.Position = Math.Max(1, value);
                this.RefreshVisibleItems();
                this.Changed(nameof(this.Position));
            }
        }

        /// <summary>
        /// Scroll offset from the first page: Position - 1.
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
                if (this.Position != value + 1)
                {
                    this.Position = value + 1;
                }

                this.Changed(nameof(this.IncPosition));
            }
        }


        /// <summary>
        /// Reads records fromRange..toRange (1-based, inclusive); null when the read failed.
        /// </summary>
        public abstract ILoadOnDemandDataReadInformation<T> LoadData(int fromRange, int toRange);

        public virtual void SetExtraDataToItem(T item)
        {
        }

        /// <summary>
        /// Reads the first buffer and shows the first window.
        /// </summary>
        public override void Initialize()
        {
            this.Initializating = true;
            this.VisibleItems.Clear();
            this.BufferInfo.Position = 1;
            bool read = this.ReadBuffer(1);
            this.Initializating = false;
            if (!read)
            {
                return;
            }

            this.Initialized = true;
            this.SettingUXList = false;
            this.RefreshVisibleItems();
            this.Changed(nameof(this.Position));
        }

        /// <summary>
        /// Empties the list so that its owner initializes it again.
        /// </summary>
        public void Reset()
        {
            this.Initialized = false;
            this.Initializating = false;
            this.SettingUXList = false;
            this.ConcurrencyErrorDetected = false;
            this.BufferItems.Clear();
            this.VisibleItems.Clear();
            this.BufferInfo.Position = 1;
            this.BufferInfo.BufferTop = 0;
            this.BufferInfo.BufferBottom = 0;
            this.BufferInfo.BufferTopThreshold = -1;
            this.BufferInfo.BufferBottomThreshold = -1;
            this.BufferInfo.TotalRecords = 0;
            this._IncPosition = 0;
        }



        /// <summary>
        /// Moves the window so that LastSelectedPosition is visible.
        /// </summary>
        public void RePositionLastSelected()
        {
            if (!this.LastSelectedPosition.HasValue)
            {
                return;
            }

            int last = this.LastSelectedPosition.Value;
            if (last < this.Position)
            {
                this.MoveWindow(last);
            }
            else if (this.NumVisibleItems > 0 && last > this.Position + this.NumVisibleItems - 1)
            {
                this.MoveWindow(Math.Max(1, last - this.NumVisibleItems + 1));
            }
        }


        /// <summary>
        /// Removes a record from the buffer and the window, and fills the window again.
        /// </summary>
        public void RemoveItem(T item)
        {
            if (item == null)
            {
                return;
            }

            if (this.BufferItems.Remove(item))
            {
                this.BufferInfo.TotalRecords = Math.Max(0, this.BufferInfo.TotalRecords - 1);
                this.BufferInfo.BufferBottom--;
            }

            this.VisibleItems.Remove(item);
            int lastTop = Math.Max(1, (int)this.TotalRecords - this.NumVisibleItems + 1);
            this.MoveWindow(Math.Min(this.Position, lastTop));
        }

        /// <summary>
        /// count records were added at the end and the whole list fits the window: reads it again
        /// from the first record.
        /// </summary>
        public void AddItemsWithoutScroll(int count)
        {
            this.ReadAddedItems(count, 1);
        }

        /// <summary>
        /// count records were added at the end: reads the tail and moves the window to show it.
        /// </summary>
        public void AddItemsWithScroll(int count)
        {
            this.ReadAddedItems(count, Math.Max(1, (int)this.TotalRecords + count - this.NumVisibleItems + 1));
        }

        private void ReadAddedItems(int count, int newPosition)
        {
            int expected = (int)this.TotalRecords + count;
            this.ConcurrencyErrorDetected = false;
            if (!this.ReadBuffer(Math.Max(1, expected - this.BufferInfo.BufferSize + 1)))
            {
                return;
            }

            // Another user changed the list meanwhile: the records read are not the ones counted.
            this.ConcurrencyErrorDetected = (int)this.TotalRecords != expected;
            this.MoveWindow(newPosition);
            this.IncPosition = this.Position - 1;
        }

        private void MoveWindow(int position)
        {
            this.RecoveringSelectionImpersonate = true;
            try
            {
                this.Position = position;
            }
            finally
            {
                this.RecoveringSelectionImpersonate = false;
            }
        }

        /// <summary>
        /// Reads BufferSize records from fromRange into the buffer and sets its bounds and
        /// thresholds; false when LoadData failed.
        /// </summary>
        private bool ReadBuffer(int fromRange)
        {
            int size = this.BufferInfo.BufferSize;
            ILoadOnDemandDataReadInformation<T> info = this.LoadData(fromRange, fromRange + size - 1);
            if (info == null)
            {
                return false;
            }

            this.BufferItems.Clear();
            foreach (T item in info.Data ?? new List<T>())
            {
                this.BufferItems.Add(item);
            }

            this.BufferInfo.TotalRecords = info.TotalRecords;
            this.BufferInfo.BufferTop = fromRange;
            this.BufferInfo.BufferBottom = fromRange + this.BufferItems.Count - 1;
            Tuple<int, int> thresholds = this.CalculateBufferThresholds(fromRange, size, (int)info.TotalRecords, 0);
            this.BufferInfo.BufferTopThreshold = thresholds.Item1;
            this.BufferInfo.BufferBottomThreshold = thresholds.Item2;
            return true;
        }

        /// <summary>
        /// Shows records Position..Position + NumVisibleItems - 1, reading a buffer centred on the
        /// window first when the window crosses a threshold or leaves the buffer.
        /// </summary>
        protected override void RefreshVisibleItems()
        {
            if (!this.Initialized || this.NumVisibleItems <= 0)
            {
                return;
            }

            BufferInfoWindow(out int first, out int last);
            LoadOnDemandBufferInfo info = this.BufferInfo;
            bool outside = first < info.BufferTop || last > info.BufferBottom;
            if (outside || first < info.BufferTopThreshold || last > info.BufferBottomThreshold)
            {
                int from = Math.Max(1, first - ((info.BufferSize - this.NumVisibleItems) / 2));
                if (!this.ReadBuffer(from))
                {
                    return;
                }

                BufferInfoWindow(out first, out last);
            }

            this.VisibleItems.Clear();
            for (int position = first; position <= last; position++)
            {
                int index = position - this.BufferInfo.BufferTop;
                if (index >= 0 && index < this.BufferItems.Count)
                {
                    this.VisibleItems.Add(this.BufferItems[index]);
                }
            }
        }

        private void BufferInfoWindow(out int first, out int last)
        {
            first = this.Position;
            last = Math.Min(first + this.NumVisibleItems - 1, (int)this.TotalRecords);
        }
    }
}
