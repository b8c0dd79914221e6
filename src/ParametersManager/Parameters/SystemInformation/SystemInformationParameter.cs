/*
 * Holds one system name for the system information screen; Name has a setter, so a receiver can
 * replace the name on the same object, and null passes through.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.SystemInformation
{
    public class SystemInformationParameter : BaseParameter
    {
        #region Fields
        string _Name;
        #endregion

        #region Constructors

        public SystemInformationParameter(string name)
        {
            _Name = name;
        }
        #endregion

        #region Properties
        public string Name { get { return _Name; } set { _Name = value; } }
        #endregion
    }
}
