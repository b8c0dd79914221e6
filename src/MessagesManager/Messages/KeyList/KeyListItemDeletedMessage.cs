/*
 * Pairs a system context with an integer NewSelectedItem; the deleted item itself is not carried,
 * only the value the sender passes for the new selection.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyListItemDeletedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private int _NewSelectedItem;
        public int NewSelectedItem => _NewSelectedItem;

        #endregion

        #region Construction

        /// <summary>
        /// Both values are stored as given, with no check on the integer's range.
        /// </summary>
        public KeyListItemDeletedMessage(ISystemContext systemContext, int newSelectedItem)
        {
            _SystemContext = systemContext;
            _NewSelectedItem = newSelectedItem;
        }

        #endregion
    }
}
