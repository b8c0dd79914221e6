/*
 * Carries one read-only flag, RequiredLogOut, chosen at construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RequestApplicationShutdownMessage : IMessageBase
    {
        #region Atributos
        private bool _RequiredLogOut;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// The optional argument defaults to false, so new RequestApplicationShutdownMessage()
        /// gives RequiredLogOut false; passing true is the only way to set it.
        /// </summary>
        public RequestApplicationShutdownMessage(bool requiredLogOut = false)
        {
            _RequiredLogOut = requiredLogOut;
        }
        #endregion
        #region Propiedades
        public bool RequiredLogOut
        {
            get { return _RequiredLogOut; }
        }
        #endregion
    }
}
