/*
 * Reports that a node in the bootloader list moved to a new ListNodeState. It carries the node
 * item and the new state as read-only values fixed at construction.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Types.UI;

namespace Messages.ElectronicProducts.Bootloader
{
    public class StatusChangedForNodeInBootloaderListMessage : IMessageBase
    {
        private IBootloaderListItemMultiLevel _ItemMultiLevel;
        private ListNodeState _NewStatus;

        public StatusChangedForNodeInBootloaderListMessage(IBootloaderListItemMultiLevel item, ListNodeState newStatus, bool cliqNode = true)
        {
            _ItemMultiLevel = item;
            _NewStatus = newStatus;
        }

        #region public properties

        public IBootloaderListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        /// <summary>
        /// Set once in the constructor. There is no setter, so a receiver cannot alter the reported
        /// state.
        /// </summary>
        public ListNodeState NewStatus
        {
            get { return _NewStatus; }
        }

        #endregion
    }
}
