using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.CKeyList
{
    /// <summary>
    /// Command parameters
    /// </summary>
    public class CmdParamsDeleteSelectedCKey
    {
        /// <summary>
        /// Both references are null until set, and neither is validated here.
        /// </summary>
        private ICKey _CKey;
        private ISystemContext _SystemContext;

        /// <summary>
        /// The system context owning the selected key
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        /// <summary>
        /// The selected CKey to delete from CKey list.
        /// </summary>
        public ICKey CKey
        {
            get => _CKey;
            set => _CKey = value;
        }
    }
}
