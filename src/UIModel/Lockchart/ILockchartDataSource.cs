using System.ComponentModel;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    /// <summary>
    /// What the lockchart control binds to: the totals of both axes and the items of the window it
    /// requested. Both raise PropertyChanged when they change.
    /// </summary>
    public interface ILockchartDataSource : INotifyPropertyChanged
    {
        LockchartTotalItems TotalItems { get; }

        ILockchartMatrixFragment Items { get; }

        void SetItemsRequest(int horizontalSkip, int horizontalCount, int verticalSkip, int verticalCount);

        /// <summary>
        /// Swaps the axes.
        /// </summary>
        void Flip();
    }
}
