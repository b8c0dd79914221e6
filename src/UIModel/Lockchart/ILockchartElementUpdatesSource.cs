using System;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    public interface ILockchartElementUpdatesSource
    {
        /// <summary>
        /// Raised with the new state of a key, key group or cylinder header.
        /// </summary>
        event EventHandler<LockchartHeaderItemDto> ElementChanged;

        /// <summary>
        /// Raised when elements were created or deleted.
        /// </summary>
        event EventHandler<ElementCountChangedEventArgs> ElementCountChanged;
    }
}
