using Interfaces.Services;
using Types.CKeyList;

namespace Commands.CmdParameters.Programming
{
    /// <summary>
    /// Opens the programming card for one key list entry; ItemType tells the card how to read Item.
    /// </summary>
    public class CmdParamsShowCKeyProgrammingCard
    {
        private CKeyListItemType _ItemType;
        /// <summary>
        /// Typed only as object; its real type must match ItemType.
        /// </summary>
        private object _Item;
        private ISystemContext _SystemContext;

        // The programmed element can be a System or a CLIQMobileKey
        // The show programming view needs to know this to do fill some fields
        // with the correct ProgrammingItemEventModel from the system object
        public CKeyListItemType ItemType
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

        /// <summary>
        /// Utility method to do less casting
        /// </summary>
        /// <typeparam name="T">generic type T of the method</typeparam>
        /// <returns>generic type T</returns>
        public T GetItem<T>()
        {
            // A direct cast: it throws InvalidCastException on a type mismatch and
            // NullReferenceException for a value type T when Item is null.
            return (T) _Item;
        }
    }
}
