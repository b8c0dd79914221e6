/*
 * Pairs an IRemotePD item with a UIBehaviour mode; the constructor sets both, and each has a
 * public setter.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.RemotePDList
{
    public class ShowSimpleRemotePDItemCardInListMessage : IMessageBase
    {
        #region Atributos
        private IRemotePD _Item;
        private UIBehaviour _Mode;
        #endregion Atributos

        #region Constructores
        public ShowSimpleRemotePDItemCardInListMessage(IRemotePD item,
            UIBehaviour mode)
        {
            _Item = item;
            _Mode = mode;
        }
        #endregion Constructores

        #region Propiedades
        public IRemotePD Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        /// <summary>
        /// Because Mode is writable, the value a receiver reads reflects the latest assignment,
        /// which may not be the constructor argument; no value is rejected.
        /// </summary>
        public UIBehaviour Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
        #endregion Propiedades
    }
}
