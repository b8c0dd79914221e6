/*
 * Holds one identity value typed as object, which can be set after construction.
 */
using Interfaces.Managers;
using Types.Entities.CLIQ;

namespace MessagesManager.Messages.Programming
{
    public class StartWipingMessage : IMessageBase
    {
        #region Atributos
        private object _cliqIdentity;
        #endregion Atributos

        #region Constructores
        public StartWipingMessage(object cliqIdentity)
        {
            _cliqIdentity = cliqIdentity;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The value is stored as a plain object, so any value or null passes, and receivers must
        /// cast it to the type they expect.
        /// </summary>
        public object CliqIdentity
        {
            get { return this._cliqIdentity; }
            set { this._cliqIdentity = value; }
        }
        #endregion
    }
}
