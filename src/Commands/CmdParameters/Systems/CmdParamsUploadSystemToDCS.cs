/*
 * Wraps one ISystem reference for a command; the property passes straight to the field and is null
 * until set.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsUploadSystemToDCS
    {
        private ISystem _SelectedSystem;

        // ************************************************************************
        public ISystem SelectedSystem
        {
            get { return _SelectedSystem; }
            set { _SelectedSystem = value; }
        }
    }
}
