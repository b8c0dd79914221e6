/*
 * Carries one system context, null until assigned, as the single argument for changing the active
 * system.
 */
using Interfaces.Services;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsChangeActiveSystem
    {
        private ISystemContext _SystemContext;

        public CmdParamsChangeActiveSystem() {  }

        public ISystemContext SystemContext { get => _SystemContext; set => _SystemContext = value; }
    }
}
