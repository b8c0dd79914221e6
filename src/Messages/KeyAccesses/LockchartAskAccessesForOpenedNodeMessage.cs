/*
 * Requests access data for a node opened in the lock chart. It carries a range of key positions
 * and the node item as an untyped object, and all three are read-only after construction.
 */
using Interfaces.Managers;

namespace Messages.KeyAccesses
{
    public class LockchartAskAccessesForOpenedNodeMessage : IMessageBase
    {
        /// <summary>
        /// The two range bounds are stored exactly as given; the constructor neither reorders nor
        /// validates them.
        /// </summary>
        private int _FromKeysRange;
        private int _ToKeysRange;
        private object _Item;

        public LockchartAskAccessesForOpenedNodeMessage(int fromKeysRange, int toKeysRange, object item)
        {
            _FromKeysRange = fromKeysRange;
            _ToKeysRange = toKeysRange;
            _Item = item;
        }

        #region public properties

        public int FromKeysRange
        {
            get { return _FromKeysRange; }
        }

        public int ToKeysRange
        {
            get { return _ToKeysRange; }
        }

        public object Item
        {
            get { return _Item; }
        }

        #endregion
    }
}
