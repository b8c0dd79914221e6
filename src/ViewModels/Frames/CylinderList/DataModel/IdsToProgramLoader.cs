using System;
using System.Threading.Tasks;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// Loads the ids marked for programming (kept in the application context) the first time a
    /// page is read, while they are not loaded yet.
    /// </summary>
    public class IdsToProgramLoader : ICheckIdsToProgramLoaded
    {
        private readonly Func<bool> _loaded;
        private readonly Func<Task> _load;

        public IdsToProgramLoader(Func<bool> loaded, Func<Task> load)
        {
            _loaded = loaded;
            _load = load;
        }

        public Task EnsureIdsLoaded() => _loaded() ? Task.CompletedTask : _load();
    }
}
