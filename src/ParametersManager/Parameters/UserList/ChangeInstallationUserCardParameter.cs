/*
 * Holds the installation ID for the change-installation user card; the int is stored as given, so
 * zero or negative IDs pass unchecked, and it is read-only.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.UserList
{
    public class ChangeInstallationUserCardParameter : BaseParameter
    {
        #region Fields
        int _IDInstallation;
        #endregion

        #region Constructors

        public ChangeInstallationUserCardParameter(int idInstallation)
        {
            _IDInstallation = idInstallation;
        }
        #endregion

        #region Properties
        public int IDInstallation { get { return _IDInstallation; } }
        #endregion
    }
}
