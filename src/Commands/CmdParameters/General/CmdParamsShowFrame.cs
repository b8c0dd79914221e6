/*
 * Names the frame type to show, and the constructor sets the inherited IsAuthorized flag to true
 * as soon as the object is built.
 */
using Commands.CmdParameters.UserAuthentication;
using Types.Views;

namespace Commands.CmdParameters.General
{
    public class CmdParamsShowFrame : AuthorizableCmdParams
    {
        public CmdParamsShowFrame(FrameType frameType)
        {
            FrameType = frameType;
            IsAuthorized = true;
        }

        public FrameType FrameType { get; set; }
    }
}
