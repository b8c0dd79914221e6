using System;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    public interface ILockchartTotalItemsUpdatesSource
    {
        event EventHandler<LockchartTotalItems> TotalItemsChanged;
    }
}
