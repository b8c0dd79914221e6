/*
 * Carries one read-only IsAborted flag.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class ThreadAbortedProgramMessage : IMessageBase
    {
        #region Atributos
        private bool _IsAborted;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// The flag defaults to false when no argument is given, so new
        /// ThreadAbortedProgramMessage() reports IsAborted false unless true is passed explicitly.
        /// </summary>
        public ThreadAbortedProgramMessage(bool isAborted = false)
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
