/*
 * Carries one read-only IsAborted flag.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class ElementIsRemovedMessage : IMessageBase
    {
        #region Atributos
        private bool _IsAborted;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// The optional argument defaults to false, so new ElementIsRemovedMessage() reports
        /// IsAborted false; only an explicit true sets it.
        /// </summary>
        public ElementIsRemovedMessage(bool isAborted = false)
        {
            this._IsAborted = isAborted;
        }
        #endregion
        #region Propiedades
        public bool IsAborted
        {
            get { return this._IsAborted; }
        }
        #endregion
    }
}
