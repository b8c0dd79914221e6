namespace LoadOnDemandControllers
{
    using System;

    using Interfaces.ClassFactory;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.Collections;

    using Types.List;

    using Utilities;

    /// <summary>
    /// What the flat and the multi-level load-on-demand lists share: the buffer of records read,
    /// the window of NumVisibleItems rows shown and the state flags their owners read.
    /// </summary>
    public abstract class LoadOnDemandControllerBase<T> : PropertyChangedNotifierSource, IDisposable
    {
        public const int DefaultBufferSize = 100;

        private readonly IClassFactory _ClassFactory;
        private IDispatchingObservableCollection<T> _VisibleItems;
        private IDispatchingObservableCollection<T> _BufferItems;
        private readonly LoadOnDemandBufferInfo _BufferInfo = new LoadOnDemandBufferInfo { BufferSize = DefaultBufferSize, Position = 1, BufferTopThreshold = -1, BufferBottomThreshold = -1 };
        private int _NumVisibleItems;
        private ListOperation _Operation;

        protected LoadOnDemandControllerBase(IClassFactory classfactory)
        {
            this._ClassFactory = classfactory;
        }

        protected IClassFactory ClassFactory => this._ClassFactory;

        protected IClassFactoryCommands ClassFactoryCommands => this._ClassFactory.Commands;

        public LoadOnDemandBufferInfo BufferInfo => this._BufferInfo;

        public IDispatchingObservableCollection<T> VisibleItems => this._VisibleItems ?? (this._VisibleItems = this.ClassFactory.General.Collections.GenerateDispatchingObservableCollection<T>());

        public IDispatchingObservableCollection<T> BufferItems => this._BufferItems ?? (this._BufferItems = this.ClassFactory.General.Collections.GenerateDispatchingObservableCollection<T>());

        public bool Error { get; set; }

        public bool Initializating { get; set; }

        public bool Initialized { get; set; }

        public bool SettingUXList { get; set; }

        public bool ConcurrencyErrorDetected { get; protected set; }

        public bool RecoveringSelection { get; set; }

        /// <summary>
        /// 1-based position of the last selected record, or null.
        /// </summary>
        public int? LastSelectedPosition { get; set; }

        /// <summary>
        /// Number of rows the list shows; setting it fills the window again.
        /// </summary>
        public int NumVisibleItems
        {
            get
            {
                return this._NumVisibleItems;
            }

            set
            {
                this._NumVisibleItems = value;
                this.RefreshVisibleItems();
                this.Changed(nameof(this.NumVisibleItems));
            }
        }

        public ListOperation Operation
        {
            get
            {
                return this._Operation;
            }

            set
            {
                this._Operation = value;
                this.Changed(nameof(this.Operation));
            }
        }

        /// <summary>
        /// Reads the first buffer and shows the first window.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// Fills VisibleItems from the buffer for the current position and NumVisibleItems.
        /// </summary>
        protected abstract void RefreshVisibleItems();

        public virtual void Dispose()
        {
            this._BufferItems?.Clear();
            this._VisibleItems?.Clear();
        }

        /// <summary>
        /// Returns the thresholds of a buffer read from position with bufferSize rows: a quarter of
        /// the buffer (plus margin) inside each end; 0 at the top when the buffer starts at the first
        /// record and totalRecords at the bottom when it reaches the last one, as nothing is left to
        /// read there.
        /// </summary>
        public Tuple<int, int> CalculateBufferThresholds(int position, int bufferSize, int totalRecords, int margin)
        {
            int bottom = Math.Min(position + bufferSize - 1, totalRecords);
            int quarter = bufferSize / 4;
            int top = position <= 1 ? 0 : position + quarter + margin;
            int bottomThreshold = bottom >= totalRecords ? totalRecords : Math.Max(top, bottom - quarter - margin);
            return Tuple.Create(top, bottomThreshold);
        }

        /// <summary>
        /// A null last slot is a ghost row, not a record.
        /// </summary>
        public bool LastItemIsGhostItem()
        {
            return this.VisibleItems.Count > 0 && this.VisibleItems[this.VisibleItems.Count - 1] == null;
        }

        /// <summary>
        /// Index in VisibleItems of the last record shown, or -1.
        /// </summary>
        public int GetLastIndexVisible()
        {
            for (int i = this.VisibleItems.Count - 1; i >= 0; i--)
            {
                if (this.VisibleItems[i] != null)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
