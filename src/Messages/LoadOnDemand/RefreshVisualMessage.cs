/*
 * Message naming one FrameType, set in the constructor and exposed without a setter; it has the
 * same shape as LeaveFrameMessage.
 */
using Interfaces.Managers;
using Types.Views;

namespace Messages.LoadOnDemand
{
    public class RefreshVisualMessage : IMessageBase
    {
        #region fields
        private FrameType _FrameType;
        #endregion

        public RefreshVisualMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }


        public FrameType FrameType
        {
            get
            {
                return _FrameType;
            }
        }
    }
}
