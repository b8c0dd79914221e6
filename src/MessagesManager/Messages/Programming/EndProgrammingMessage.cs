/*
 * Carries a single read-only IsAborted flag.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class EndProgrammingMessage : IMessageBase
    {
        #region Atributos
        private bool _IsAborted;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Called with no argument it records false, while new EndProgrammingMessage(true) records
        /// true, which is the only way to mark an aborted end.
        /// </summary>
        public EndProgrammingMessage(bool isAborted = false)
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
