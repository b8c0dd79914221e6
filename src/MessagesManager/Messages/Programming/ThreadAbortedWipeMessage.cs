/*
 * Holds a single IsAborted flag, fixed at construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class ThreadAbortedWipeMessage : IMessageBase
    {
        #region Atributos
        private bool _IsAborted;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Omitting the argument stores false; only new ThreadAbortedWipeMessage(true) gives
        /// IsAborted true.
        /// </summary>
        public ThreadAbortedWipeMessage(bool isAborted = false)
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
