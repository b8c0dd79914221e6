/*
 * Carries a Guid id and an optional text, both read-only after construction.
 */
#region Using directives

using System;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.ViewManager.ProgressBar
{
    public class ShowIndeterministicProgressBarMessage : IMessageBase
    {
        #region Properties

        private String _Text;
        public String Text => _Text;

        private Guid _ID;
        public Guid ID => _ID;

        #endregion

        #region Construction

        /// <summary>
        /// This form leaves Text null; the two-argument constructor is the one that supplies text.
        /// </summary>
        public ShowIndeterministicProgressBarMessage(Guid id)
        {
            _ID = id;
        }

        public ShowIndeterministicProgressBarMessage(Guid id, String text)
        {
            _ID = id;
            _Text = text;
        }
        #endregion
    }
}
