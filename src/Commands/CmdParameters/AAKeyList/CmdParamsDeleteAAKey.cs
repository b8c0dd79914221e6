/*
 * Names the single AAKey to delete, on top of AuthorizableCmdParams.
 */
using Interfaces.Entities.General;

namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsDeleteAAKey : AuthorizableCmdParams
    {
        public IAAKey AAKey { get; set; }
    }
}
