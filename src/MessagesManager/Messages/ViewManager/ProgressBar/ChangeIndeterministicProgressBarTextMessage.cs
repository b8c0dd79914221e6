/*
 * Carries new text for an indeterministic progress bar identified by a Guid, so a receiver can
 * match the text to the right bar. Both values are read-only after construction.
 */
using Interfaces.Managers;

using System;

namespace MessagesManager.Messages.ViewManager.ProgressBar
{
    public class ChangeIndeterministicProgressBarTextMessage: IMessageBase
    {
        private Guid _ID;
        private String _Text;

        public ChangeIndeterministicProgressBarTextMessage(Guid id, String text)
        {
            _ID = id;
            _Text = text;
        }

        #region public properties

        public Guid ID
        {
            get { return _ID; }
        }

        public String Text
        {
            get { return _Text; }
        }

        #endregion
    }
}
