using System.Collections;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// The rows a list has loaded.
    /// </summary>
    public interface IDataSource : IEnumerable
    {
    }
}
