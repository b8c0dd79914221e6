/*
 * Carries one identity value typed as object, which a public setter can change.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class StartProgrammingMessage : IMessageBase
    {
        #region Atributos
        private object _cliqIdentity; 
        #endregion Atributos
        #region Constructores
        public StartProgrammingMessage(object cliqIdentity)
        {
            _cliqIdentity = cliqIdentity;
        }        
        #endregion
        #region Propiedades
        /// <summary>
        /// Any object or null is accepted, so receivers must test or cast the value before relying
        /// on a particular type.
        /// </summary>
        public object CliqIdentity
        {
            get { return this._cliqIdentity; }
            set { this._cliqIdentity = value; }
        }
        #endregion
    }
}
