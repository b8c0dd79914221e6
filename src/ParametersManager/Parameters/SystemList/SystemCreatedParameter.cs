/*
 * Tells the receiver which opening mode to use once a system has been created; the enum value is
 * stored at construction and is readable only through OpeningSystemMode.
 */
using ParametersManager.Parameters.Base;
using Types.General;

namespace ParametersManager.Parameters.SystemList
{
    public class SystemCreatedParameter : BaseParameter
    {
        #region Fields
        OpeningSystemMode _OpeningSystemMode;
        #endregion

        #region Constructors
        public SystemCreatedParameter(OpeningSystemMode openingSystemMode)
        {
            _OpeningSystemMode = openingSystemMode;
        }
        #endregion

        #region Properties
        public OpeningSystemMode OpeningSystemMode { get { return _OpeningSystemMode; } }
        #endregion
    }
}
