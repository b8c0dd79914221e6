using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Systems
{
    /// <summary>
    /// Carries the CYMENEX string used to list restorable backups; it is stored without checks.
    /// </summary>
    public class ShowRestoreBackupListParameter : BaseParameter
    {
        #region Fields
        string _CYMENEX;
        #endregion

        #region Constructors
        public ShowRestoreBackupListParameter(string cymenex)
        {
            _CYMENEX = cymenex;
        }

        #endregion

        #region Properties
        public string CYMENEX { get { return _CYMENEX; } }
        #endregion
    }
}
