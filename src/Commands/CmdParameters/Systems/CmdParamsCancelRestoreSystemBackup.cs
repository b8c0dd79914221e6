/*
 * Carries one CYMENEX string to a cancel-restore-backup command; it is null until set.
 */
namespace Commands.CmdParameters.Systems
{
    public class CmdParamsCancelRestoreSystemBackup
    {
        #region Members

        private string _CYMENEX;

        #endregion

        public string CYMENEX
        {
            get { return _CYMENEX; }
            set { _CYMENEX = value; }
        }
    }
}
