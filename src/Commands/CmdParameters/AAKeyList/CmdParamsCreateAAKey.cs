/*
 * Carries the installation plus the KeyType and KeyMode for creating an AAKey, on top of
 * AuthorizableCmdParams.
 */
using Interfaces.Entities.Installation;
using Types.Entities.General;

namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsCreateAAKey : AuthorizableCmdParams
    {
        public IInstallation Installation { get; set; }
        public KeyType KeyType { get; set; }
        public KeyMode KeyMode { get; set; }
    }
}
