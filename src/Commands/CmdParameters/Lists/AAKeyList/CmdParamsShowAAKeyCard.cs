using Interfaces.Services;
using System.Collections.ObjectModel;

namespace Commands.CmdParameters.Lists.AAKeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsShowAAKeyCard
    {
        /// <summary>
        /// The key is held as object. Its actual type is only checked when GetItem casts it.
        /// </summary>
        private object _AAKey;
        private ObservableCollection<object> _SelectedItems;
        private ISystemContext _SystemContext;

        /// <summary>
        /// The system context where the AAKey is attached
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        /// <summary>
        /// The AAKey to show
        /// </summary>
        public object AAKey
        {
            get => _AAKey;
            set => _AAKey = value;
        } 

        /// <summary>
        /// The selected items, mandatory in delete mode only.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get => _SelectedItems;
            set => _SelectedItems = value;
        }

        /// <summary>
        /// Get the AAKey, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_AAKey; }
    }
}
