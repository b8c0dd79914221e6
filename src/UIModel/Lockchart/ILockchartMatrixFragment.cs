using System.Collections.Generic;
using UIModel.Lockchart.UiItems;

namespace UIModel.Lockchart
{
    /// <summary>
    /// The items the lockchart control shows: the headers of both axes and the cells between them.
    /// </summary>
    public interface ILockchartMatrixFragment
    {
        IReadOnlyList<ILockchartHeaderItem> HorizontalHeaderItems { get; }

        IReadOnlyList<ILockchartHeaderItem> VerticalHeaderItems { get; }

        ILockchartAuthorizationItem GetAuthorization(int x, int y);
    }
}
