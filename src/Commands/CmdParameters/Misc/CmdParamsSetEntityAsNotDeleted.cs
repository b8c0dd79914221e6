/*
 * Pairs a system context with an untyped item for a command. Because Item is an object, the
 * receiver must cast it.
 */
using Interfaces.Services;

namespace Commands.CmdParameters.Misc
{
    public class CmdParamsSetEntityAsNotDeleted
    {
        private ISystemContext _SystemContext;
        private object _Item;

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        public object Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
    }
}
