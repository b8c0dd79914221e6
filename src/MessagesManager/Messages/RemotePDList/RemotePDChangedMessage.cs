/*
 * Carries one IRemotePD reference, set in the constructor and exposed without a setter.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.RemotePDList
{
    public class RemotePDChangedMessage : IMessageBase
    {
        #region Atributos
        private IRemotePD _Item;
        #endregion Atributos
        #region Constructores
        public RemotePDChangedMessage(IRemotePD item)
        {
            _Item = item;
        }
        #endregion Constructores
        #region Propiedades
        /// <summary>
        /// It is read-only, so the reference a receiver sees is always the one the sender passed,
        /// null included.
        /// </summary>
        public IRemotePD Item
        {
            get { return _Item; }
        }
        #endregion Propiedades
    }
}
