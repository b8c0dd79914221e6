/*
 * Carries one IRemotePD, exposed as RemotePD rather than Item, with no setter.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.RemotePDList
{
    public class RemotePDDeletedMessage : IMessageBase
    {
        #region Atributos
        private IRemotePD _RemotePD;
        #endregion Atributos
        #region Constructores
        public RemotePDDeletedMessage(IRemotePD remotePD)
        {
            // Stored as passed, null included, without any check.
            _RemotePD = remotePD;
        }
        #endregion Constructores
        #region Propiedades
        public IRemotePD RemotePD
        {
            get { return _RemotePD; }
        }
        #endregion Propiedades
    }
}
