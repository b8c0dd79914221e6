/*
 * Carries one task Guid that the constructor sets and that is exposed read-only.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.General
{
    public class ShowLoginProcessMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// The only constructor always assigns this field, so the Guid.Empty initialiser is
        /// replaced by the argument, whatever it is.
        /// </summary>
        private Guid _TaskId = Guid.Empty;
        #endregion
        #region Constructores
        public ShowLoginProcessMessage(Guid taskId)
        {
            _TaskId = taskId;
        }
        #endregion
        #region Propiedades
        public Guid TaskId
        {
            get { return _TaskId; }
        }
        #endregion
    }
}
