/*
 * Carries one AuditEventsFilterInformation instance for a command, passed through a plain property
 * with no checks.
 */
using Interfaces.Entities.Misc;

namespace Commands.CmdParameters.Misc
{
    public class CmdParamsGetFilteredAuditEventList
    {
        private AuditEventsFilterInformation _AuditEventsFilterInformation;

        public AuditEventsFilterInformation AuditEventsFilterInformation
        {
            get { return _AuditEventsFilterInformation; }
            set { _AuditEventsFilterInformation = value; }
        }
    }
}
