/*
 * Carries a single FrameType value for a command, with no checks when it is set.
 */
using Types.Views;

namespace Commands.CmdParameters.Lists
{
    public class CmdParamsShowSystemList
    {
        private FrameType _FrameType;

        public FrameType FrameType
        {
            get { return _FrameType; }
            set { _FrameType = value; }
        }
    }
}
