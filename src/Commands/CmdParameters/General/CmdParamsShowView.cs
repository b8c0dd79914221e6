/*
 * Names the view type to show; the constructor does not touch the inherited IsAuthorized flag.
 */
using Commands.CmdParameters.UserAuthentication;
using Types.Views;

namespace Commands.CmdParameters.General
{
    public class CmdParamsShowView : AuthorizableCmdParams
    {
        public CmdParamsShowView(ViewType viewType)
        {
            ViewType = viewType;
        }

        public ViewType ViewType { get; set; }
    }
}
