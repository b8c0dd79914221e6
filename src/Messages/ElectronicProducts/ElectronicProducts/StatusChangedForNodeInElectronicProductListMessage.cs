/*
 * Reports that a node in the electronic product list moved to a new ListNodeState. It carries the
 * node item and the new state, both fixed at construction and exposed through getters only.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Types.UI;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class StatusChangedForNodeInElectronicProductListMessage : IMessageBase
    {
        private IElectronicProductListItemMultiLevel _ItemMultiLevel;
        private ListNodeState _NewStatus;

        public StatusChangedForNodeInElectronicProductListMessage(IElectronicProductListItemMultiLevel item, ListNodeState newStatus, bool cliqNode = true)
        {
            _ItemMultiLevel = item;
            _NewStatus = newStatus;
        }

        #region public properties

        public IElectronicProductListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        /// <summary>
        /// There is no setter, so every receiver reads the state exactly as the sender supplied it.
        /// </summary>
        public ListNodeState NewStatus
        {
            get { return _NewStatus; }
        }

        #endregion
    }
}
