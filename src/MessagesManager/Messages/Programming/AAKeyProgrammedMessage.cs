/*
 * Carries one IAAKey reference, which the constructor sets.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class AAKeyProgrammedMessage : IMessageBase
    {
        #region"Atributos"
        private IAAKey _AAKey;
        #endregion
        #region "Constructores"
        public AAKeyProgrammedMessage(IAAKey aaKey)
        {
            _AAKey = aaKey;
        }        
        #endregion
        #region "Propiedades"
        /// <summary>
        /// It is writable from outside, so the key read later may not be the one originally passed;
        /// null is accepted.
        /// </summary>
        public IAAKey AAKey
        {
            get { return _AAKey; }
            set { _AAKey = value; }
        }
        #endregion

    }
}
