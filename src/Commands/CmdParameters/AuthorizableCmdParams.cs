/*
 * Parameter object carrying one settable authorization flag, false until set.
 */
namespace Commands.CmdParameters
{
    public class AuthorizableCmdParams
    {
        public bool IsAuthorized { get; set; }
    }
}
