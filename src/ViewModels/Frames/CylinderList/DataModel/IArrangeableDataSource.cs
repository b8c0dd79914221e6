using System;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// A paged data source whose rows follow an arrangement (filter, sorting, groups); a new
    /// arrangement loads the first page again.
    /// </summary>
    public interface IArrangeableDataSource<in TArrangement> : IDataSource, IDisposable
    {
        void Arrange(TArrangement arrangement);
    }
}
