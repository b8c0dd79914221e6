using System.Collections.Generic;
using Interfaces.Managers;
using Types.Views;

namespace Managers.FramesManager
{
    /// <summary>
    /// The frames of the main window, one for each frame type, and which of them is shown.
    /// </summary>
    public class MainFrameManager : IMainFrameManager
    {
        private readonly Dictionary<FrameType, object> _frames = new Dictionary<FrameType, object>();

        public FrameType? ActiveFrame { get; private set; }

        public void AddFrame(FrameType frameType, object frame) => _frames[frameType] = frame;

        public void RemoveFrame(FrameType frameType) => _frames.Remove(frameType);

        public bool ExistsFrame(FrameType frameType) => _frames.ContainsKey(frameType);

        public void SetActiveFrame(FrameType frameType) => ActiveFrame = frameType;

        /// <summary>
        /// Null for a frame type that holds no frame.
        /// </summary>
        public object GetFrame(FrameType frameType) => _frames.TryGetValue(frameType, out var frame) ? frame : null;
    }
}
