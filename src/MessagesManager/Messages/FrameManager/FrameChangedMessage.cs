/*
 * Carries a FrameType fixed at construction and exposed read-only, so a handler cannot change the
 * value it carries.
 */
#region Using directives

using Interfaces.Managers;
using Types.Views;

#endregion

namespace MessagesManager.Messages.FrameManager
{
    public class FrameChangedMessage : IMessageBase
    {
        #region Properties

        private FrameType _FrameType;
        public FrameType FrameType => _FrameType;

        #endregion
        #region Construction

        public FrameChangedMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }

        #endregion
    }
}
