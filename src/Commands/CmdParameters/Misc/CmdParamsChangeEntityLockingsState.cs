/*
 * Wraps one IEntityLockings reference for a command; the property reads and writes the field
 * directly and stays null until set.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;

namespace Commands.CmdParameters.Misc
{
    public class CmdParamsChangeEntityLockingsState
    {
        private IEntityLockings _EntityLockings;

        // ************************************************************************
        public IEntityLockings EntityLockings
        {
            get { return _EntityLockings; }
            set { _EntityLockings = value; }
        }
    }
}
