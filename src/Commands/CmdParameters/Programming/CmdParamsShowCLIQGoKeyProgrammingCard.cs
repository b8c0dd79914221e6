using System.Collections.ObjectModel;
using Interfaces.Services;
using Types.KeyList;

namespace Commands.CmdParameters.Programming
{
    /// <summary>
    /// Opens the key programming card; ItemType tells the card how to read Item.
    /// </summary>
    public class CmdParamsShowCLIQGoKeyProgrammingCard
    {
        private KeyListItemType _ItemType;
        /// <summary>
        /// Typed only as object; its real type must match ItemType or GetItem throws.
        /// </summary>
        private object _Item;
        private ISystemContext _SystemContext;
        /// <summary>
        /// The current list selection, so the card can move through the selected entries.
        /// </summary>
        private ObservableCollection<object> _SelectedItems;

        /// <summary>
        /// The programmed element can be a CLIQMobileKey, System,...
        /// The show programming view needs to know this to do fill some fields
        /// with the correct ProgrammingItemEventModel from the object
        /// </summary>
        public KeyListItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        public object Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        public ObservableCollection<object> SelectedItems
        {
            get { return _SelectedItems; }
            set { _SelectedItems = value; }
        }

        /// <summary>
        /// Utility method to do less casting
        /// </summary>
        /// <typeparam name="T">generic type T of the method</typeparam>
        /// <returns>generic type T</returns>
        public T GetItem<T>()
        {
            // A direct cast: it throws InvalidCastException when T does not match the stored item.
            return (T) _Item;
        }
    }
}
