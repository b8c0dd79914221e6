/*
 * Wraps one ISystemContext for a command through a plain property that is null until set.
 */
using Interfaces.Services;

namespace Commands.CmdParameters.Programming
{
    public class CmdParamsProgrammingSelectedElements
    {
        private ISystemContext _SystemContext;

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }
    }
}
