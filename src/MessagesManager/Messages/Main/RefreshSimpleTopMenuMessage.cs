/*
 * Carries a FrameType fixed at construction; its data matches the frame messages, and only the
 * class type tells receivers which message this is.
 */
#region Using directives

using Interfaces.Managers;
using Types.Views;

#endregion

namespace MessagesManager.Messages.Main
{
    public class RefreshSimpleTopMenuMessage : IMessageBase
    {
        #region Properties
        private FrameType _FrameType;
        public FrameType FrameType => _FrameType;

        #endregion
        #region Construction

        public RefreshSimpleTopMenuMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }

        #endregion
    }
}
