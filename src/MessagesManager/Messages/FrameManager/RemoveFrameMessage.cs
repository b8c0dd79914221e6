/*
 * Carries one FrameType, set in the constructor and readable through a getter only; its data
 * matches FrameChangedMessage, and only the class type tells the two apart.
 */
#region Using directives

using Interfaces.Managers;
using Types.Views;

#endregion

namespace MessagesManager.Messages.FrameManager
{
    public class RemoveFrameMessage : IMessageBase
    {
        #region Properties

        private FrameType _FrameType;
        public FrameType FrameType => _FrameType;

        #endregion

        #region

        public RemoveFrameMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }

        #endregion
    }
}
