using Interfaces.Services;
using System.Collections.ObjectModel;
using Types.CylinderList;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsShowCylinderCard
    {
        /// <summary>
        /// ItemType and Item are set separately. Nothing keeps them consistent, so the type can
        /// name a different kind than the object held in Item.
        /// </summary>
        private CylinderListItemType _ItemType;
        private object _Item;
        private ISystemContext _SystemContext;
        private ObservableCollection<object> _SelectedItems;

        /// <summary>
        /// Type of cylinder to show card for
        /// </summary>
        /// <remarks>Used to determine which card to show</remarks>
        public CylinderListItemType ItemType
        {
            get => _ItemType;
            set => _ItemType = value;
        }

        /// <summary>
        /// The item to show
        /// </summary>
        public object Item
        {
            get => _Item;
            set => _Item = value;
        } 
        
        /// <summary>
        /// The SystemContext, mandatory in edit mode only
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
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
        /// Get the item, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_Item; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsShowCylinderCard() { }
    }
}
