/*
 * Carries one IRemotePD reference, which the constructor sets.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class RemotePDProgrammedMessage : IMessageBase
    {
        #region Atributos
        private IRemotePD _RemotePD;
        #endregion Atributos

        #region Constructores
        public RemotePDProgrammedMessage(IRemotePD remotePD)
        {
            _RemotePD = remotePD;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Because of the public setter, any holder of the message can replace the reference after
        /// construction; null is accepted throughout.
        /// </summary>
        public IRemotePD RemotePD
        {
            get { return _RemotePD; }
            set { _RemotePD = value; }
        }
        #endregion
    }
}
