/*
 * Carries the system context plus an IsProgramClosed flag, both read-only after construction.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class EndCloseSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private bool _IsProgramClosed;
        public bool IsProgramClosed => _IsProgramClosed;
        #endregion

        #region Construction

        /// <summary>
        /// isProgramClosed defaults to false, so new EndCloseSystemMessage(ctx) reports
        /// IsProgramClosed false; pass true to set it.
        /// </summary>
        public EndCloseSystemMessage(ISystemContext systemContext, bool isProgramClosed = false)
        {
            _SystemContext = systemContext;
            _IsProgramClosed = isProgramClosed;
        }

        #endregion
    }
}
