using Interfaces.Entities.General;

namespace Commands.CmdParameters.Lists.AAKeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsShowAAKeyPIN : AuthorizableCmdParams
    {
        /// <summary>
        /// The AAKey to show PIN for
        /// </summary>
        public IAAKey AAKey { get; set; }
    }
}
