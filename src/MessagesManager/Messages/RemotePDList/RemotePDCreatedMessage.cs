/*
 * Holds one IRemotePD reference passed at construction, which can be read but not replaced.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.RemotePDList
{
    /// <summary>
    /// Has the same shape as RemotePDChangedMessage, so only the type tells a receiver which of the
    /// two it got.
    /// </summary>
    public class RemotePDCreatedMessage : IMessageBase
    {
        #region Atributos
        private IRemotePD _Item;
        #endregion Atributos
        #region Constructores
        public RemotePDCreatedMessage(IRemotePD item)
        {
            _Item = item;
        }
        #endregion Constructores
        #region Propiedades
        public IRemotePD Item
        {
            get { return _Item; }
        }
        #endregion Propiedades
    }
}
