/*
 * Carries a column index and a children-accesses count, both writable after construction through
 * public setters.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.KeyAccesses
{
    public class LockchartRefreshColumnKeyAccessesMessage : IMessageBase
    {
        #region Construction

        /// <summary>
        /// childrenAccesses defaults to 0, so passing only a column index of 4 yields ColumnIndex 4
        /// and ChildrenAccesses 0; no range check is made on either value.
        /// </summary>
        public LockchartRefreshColumnKeyAccessesMessage(int columnIndex, int childrenAccesses = 0)
        {
            _ColumnIndex = columnIndex;
            _ChildrenAccesses = childrenAccesses;
        }

        #endregion

        #region Properties

        private int _ColumnIndex;
        public int ColumnIndex { get => _ColumnIndex; set => _ColumnIndex = value; }

        private int _ChildrenAccesses;
        public int ChildrenAccesses { get => _ChildrenAccesses; set => _ChildrenAccesses = value; }
        #endregion
    }
}
