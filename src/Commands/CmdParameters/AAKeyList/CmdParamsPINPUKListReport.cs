/*
 * Identifies an installation by id and by name for the PIN/PUK list report.
 */
namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsPINPUKListReport : AuthorizableCmdParams
    {
        public int CurrentIdInstallation { get; set; }
        public string InstallationName { get; set; }
    }
}
