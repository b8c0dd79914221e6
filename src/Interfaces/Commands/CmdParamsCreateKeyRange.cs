/*
 * Holds the parameters for creating a key range: a system context fixed at construction, and an
 * optional key group id that stays null until it is set.
 */
using Interfaces.Services;
using OnlineSOs;

namespace Interfaces.Commands
{
    public class CmdParamsCreateKeyRange
    {
        public CmdParamsCreateKeyRange(ISystemContext systemContext)
        {
            SystemContext = systemContext;
        }

        public ISystemContext SystemContext { get; }

        public int? SelectedKeyGroupId { get; set; }
    }
}
