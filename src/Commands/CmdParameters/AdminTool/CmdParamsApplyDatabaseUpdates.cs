/*
 * Wraps the list of IDatabaseUpdatePlugin entries to apply in one settable Data property, which
 * stays null until a caller assigns it.
 */
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsApplyDatabaseUpdates
    {
        private IEntityList<IDatabaseUpdatePlugin> _Data;

        public IEntityList<IDatabaseUpdatePlugin> Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
    }
}
