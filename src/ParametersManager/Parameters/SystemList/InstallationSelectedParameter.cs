/*
 * Reports the ID of a chosen installation; the int is stored as given, so zero or negative values
 * are passed on unchecked and read back through IDInstallation.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.SystemList
{
    public class InstallationSelectedParameter : BaseParameter
    {
        #region Fields
        int _IDInstallation;
        #endregion

        #region Constructors

        public InstallationSelectedParameter(int idInstallation)
        {
            _IDInstallation = idInstallation;
        }
        #endregion

        #region Properties
        public int IDInstallation { get { return _IDInstallation; } }
        #endregion
    }
}
