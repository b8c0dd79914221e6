using Interfaces.Services;
using System.Collections.ObjectModel;
using Types.CKeyList;

namespace Commands.CmdParameters.Lists.CKeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsShowCKeyCard
    {
        /// <summary>
        /// ItemType and the CKey object are assigned separately, and nothing keeps them consistent.
        /// </summary>
        private CKeyListItemType _ItemType;
        private object _CKey;
        private ObservableCollection<object> _SelectedItems;
        private ISystemContext _SystemContext;

        /// <summary>
        /// The system context where the CKey is attached
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        /// <summary>
        /// Type of device to show card for
        /// </summary>
        /// <remarks>Used to determine which card to show</remarks>
        public CKeyListItemType ItemType
        {
            get => _ItemType;
            set => _ItemType = value;
        }

        /// <summary>
        /// The CKey to show
        /// </summary>
        public object CKey
        {
            get => _CKey;
            set => _CKey = value;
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
        /// Get the device, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_CKey; }
    }
}
