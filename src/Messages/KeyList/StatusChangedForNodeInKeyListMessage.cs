/*
 * Reports that a node in the key list moved to a new ListNodeState. It carries the item, the new
 * state and a CLIQNode flag, and all three are read-only after construction.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Types.UI;

namespace Messages.KeyList
{
    public class StatusChangedForNodeInKeyListMessage : IMessageBase
    {
        private IKeyListItemMultiLevel _ItemMultiLevel;
        private ListNodeState _NewStatus;
        private bool _CLIQNode;

        /// <summary>
        /// cliqNode defaults to true, so a call that passes only item and newStatus reports
        /// CLIQNode as true.
        /// </summary>
        public StatusChangedForNodeInKeyListMessage(IKeyListItemMultiLevel item, ListNodeState newStatus, bool cliqNode = true)
        {
            _ItemMultiLevel = item;
            _NewStatus = newStatus;
            _CLIQNode = cliqNode;
        }

        #region public properties

        public IKeyListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        public ListNodeState NewStatus
        {
            get { return _NewStatus; }
        }

        public bool CLIQNode
        {
            get { return _CLIQNode; }
        }

        #endregion
    }
}
