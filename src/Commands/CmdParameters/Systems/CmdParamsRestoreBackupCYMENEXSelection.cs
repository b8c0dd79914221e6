/*
 * Carries the CYMENEX selected during a backup restore as an auto-property.
 */
namespace Commands.CmdParameters.Systems
{
    public class CmdParamsRestoreBackupCYMENEXSelection
    {
        public string CYMENEX
        {
            get;
            set;
        }
    }
}
