using Interfaces.Services;
using Types.Entities.Systems;

namespace Commands.CmdParameters.Lists.CKeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateCKey
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsCreateCKey(CKeyType type)
        {
            // Type is fixed at construction and has no setter. To use a different type, create a
            // new instance.
            this.Type = type;
        }

        /// <summary>
        /// The system context to create device for.
        /// </summary>
        public ISystemContext SystemContext { get; set; }

        /// <summary>
        /// The type of key to create from frame CKeyList
        /// </summary>
        public CKeyType Type { get;  }
    }
}
