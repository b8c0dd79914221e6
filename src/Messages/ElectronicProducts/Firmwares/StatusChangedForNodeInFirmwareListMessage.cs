/*
 * Reports that a node in the firmware list moved to a new ListNodeState. It carries the node item
 * and the new state as values fixed at construction.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Types.UI;

namespace Messages.ElectronicProducts.Firmwares
{
    public class StatusChangedForNodeInFirmwareListMessage : IMessageBase
    {
        private IFirmwareListItemMultiLevel _ItemMultiLevel;
        private ListNodeState _NewStatus;

        public StatusChangedForNodeInFirmwareListMessage(IFirmwareListItemMultiLevel item, ListNodeState newStatus, bool cliqNode = true)
        {
            _ItemMultiLevel = item;
            _NewStatus = newStatus;
        }

        #region public properties

        public IFirmwareListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        /// <summary>
        /// Read-only, so the reported state cannot be altered after the message is built.
        /// </summary>
        public ListNodeState NewStatus
        {
            get { return _NewStatus; }
        }

        #endregion
    }
}
