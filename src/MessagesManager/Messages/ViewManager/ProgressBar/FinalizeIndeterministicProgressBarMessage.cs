/*
 * Carries only the Guid identifying an indeterministic progress bar to finalize. The Guid is
 * read-only once the message is constructed.
 */
using Interfaces.Managers;

using System;

namespace MessagesManager.Messages.ViewManager.ProgressBar
{
    public class FinalizeIndeterministicProgressBarMessage : IMessageBase
    {
        private Guid _ID;

        public FinalizeIndeterministicProgressBarMessage(Guid id)
        {
            _ID = id;
        }

        #region public properties

        public Guid ID
        {
            get { return _ID; }
        }

        #endregion
    }
}
