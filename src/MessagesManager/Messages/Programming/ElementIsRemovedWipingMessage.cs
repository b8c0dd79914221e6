/*
 * Holds one IsAborted flag, read-only after construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class ElementIsRemovedWipingMessage : IMessageBase
    {
        #region Atributos
        private bool _IsAborted;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// isAborted defaults to false; being a type separate from ElementIsRemovedMessage lets
        /// receivers tell the two apart by class.
        /// </summary>
        public ElementIsRemovedWipingMessage(bool isAborted = false)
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
