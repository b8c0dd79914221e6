/*
 * Holds the numbers that describe a load-on-demand buffer window: its top and bottom bounds, a
 * threshold for each edge, a current position, the buffer size and a total record count. Each
 * property only stores and returns its value, and nothing checks ranges or how the values relate
 * to each other.
 */
using Interfaces.LoadOnDemanController;

namespace LoadOnDemandControllers {
    public class LoadOnDemandBufferInfo : ILoadOnDemandBufferInfo {
        private int _BufferTop;
        public int BufferTop {
            get {
                return _BufferTop;
            }
            set {
                _BufferTop = value;
            }
        }
        private int _BufferBottom;
        public int BufferBottom {
            get {
                return _BufferBottom;
            }
            set {
                _BufferBottom = value;
            }
        }

        /// <summary>
        /// No setter checks that the thresholds fall between BufferTop and BufferBottom, so callers
        /// must keep them consistent.
        /// </summary>
        private int _BufferTopThreshold;
        public int BufferTopThreshold {
            get {
                return _BufferTopThreshold;
            }
            set {
                _BufferTopThreshold = value;
            }
        }
        private int _BufferBottomThreshold;
        public int BufferBottomThreshold {
            get {
                return _BufferBottomThreshold;
            }
            set {
                _BufferBottomThreshold = value;
            }
        }

        private int _Position;
        public int Position {
            get {
                return _Position;
            }
            set {
                _Position = value;
            }
        }
        private int _BufferSize;
        public int BufferSize {
            get {
                return _BufferSize;
            }
            set {
                // Returns early when the size is unchanged. The setter does nothing else, so the
                // result is the same as a plain assignment.
                if(_BufferSize==value) {
                    return;
                }
                _BufferSize = value;
            }
        }

        /// <summary>
        /// Stored as a double, unlike the int bounds and position.
        /// </summary>
        private double _TotalRecords;
        public double TotalRecords {
            get {
                return _TotalRecords;
            }
            set {
                _TotalRecords = value;
            }
        }
    }
}
