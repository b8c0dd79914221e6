using System.Threading.Tasks;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// Makes sure the ids marked for programming are loaded before a page is built.
    /// </summary>
    public interface ICheckIdsToProgramLoaded
    {
        Task EnsureIdsLoaded();
    }
}
