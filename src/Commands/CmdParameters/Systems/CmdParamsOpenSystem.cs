using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Types.Views;

namespace Commands.CmdParameters.Systems
{
    /// <summary>
    /// Parameters for opening one system; both properties stay unset until the caller assigns them.
    /// </summary>
    public class CmdParamsOpenSystem : ICmdParamsOpenSystem
    {
        /// <summary>
        /// Current frame type that should be opened.
        /// </summary>
        public FrameType CurrentFrameType { get; set; }

        /// <summary>
        /// Selected system that is going to be opened.
        /// </summary>
        public ISystem SelectedSystem { get; set; }
    }
}
