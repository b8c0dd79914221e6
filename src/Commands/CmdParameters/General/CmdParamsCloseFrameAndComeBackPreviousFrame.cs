/*
 * Carries two frame types for a close-and-return command: the frame to hide and the frame to show.
 * Both properties only store and return their values, with no checks.
 */
using Types.Views;

namespace Commands.CmdParameters.General
{
    public class CmdParamsCloseFrameAndComeBackPreviousFrame
    {
        private FrameType _HideFrameType;
        private FrameType _ShowFrameType;

        public FrameType HideFrameType
        {
            set
            {
                this._HideFrameType = value;
            }
            get
            {
                return (_HideFrameType);
            }
        }

        public FrameType ShowFrameType
        {
            set
            {
                _ShowFrameType = value;
            }
            get
            {
                return (_ShowFrameType);
            }
        }
    }
}
