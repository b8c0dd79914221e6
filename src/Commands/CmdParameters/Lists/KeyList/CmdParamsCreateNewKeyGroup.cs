using Interfaces.Commands;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateNewKeyGroup : ICmdParamsCreateKeyGroup
    {
        /// <summary>
        /// The system context owning the new key group.
        /// </summary>
        public ISystemContext SystemContext { get; set; }
    }
}
