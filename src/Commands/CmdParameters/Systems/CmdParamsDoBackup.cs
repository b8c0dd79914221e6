/*
 * Carries one system, Data, to a backup command as an auto-property.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsDoBackup
    {
        public ISystem Data { get; set; }
    }
}
