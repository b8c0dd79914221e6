/*
 * Holds one ICKey reference passed to the constructor.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class CKeyProgrammedMessage : IMessageBase
    {
        #region Atributos
        private ICKey _CKey;
        #endregion Atributos

        #region Constructores
        public CKeyProgrammedMessage(ICKey cKey)
        {
            _CKey = cKey;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The public setter lets any code that holds the message replace the key; no null check is
        /// made.
        /// </summary>
        public ICKey CKey
        {
            get { return _CKey; }
            set { _CKey = value; }
        }
        #endregion
    }
}
