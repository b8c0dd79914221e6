/*
 * Wraps a single ISystemContext for a command; the property reads and writes the field directly
 * and stays null until set.
 */
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.CylinderList
{
    public class CmdParamsCreateNewCylinder
    {
        private ISystemContext _SystemContext;

        // ************************************************************************
        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }
    }
}
