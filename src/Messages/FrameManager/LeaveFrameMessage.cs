/*
 * Immutable message carrying one FrameType: the constructor sets it and the property has no
 * setter, so no receiver can change it.
 */
using Interfaces.Managers;
using Types.Views;

namespace Messages.FrameManager
{
    public class LeaveFrameMessage : IMessageBase
    {
        #region fields
        private FrameType _FrameType;
        #endregion

        public LeaveFrameMessage(FrameType frameType)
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
