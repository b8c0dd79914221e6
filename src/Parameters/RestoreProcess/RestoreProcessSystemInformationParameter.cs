using ParametersManager.Parameters.Base;

namespace Parameters.RestoreProcess
{
    /// <summary>
    /// Carries the CYMENEX string to the restore-process system information screen; it is stored as
    /// given, with no check for null or empty.
    /// </summary>
    public class RestoreProcessSystemInformationParameter : BaseParameter
    {
        #region Fields

        private string _CYMENEX;

        #endregion

        #region Constructors

        public RestoreProcessSystemInformationParameter(string cymenex)
        {
            _CYMENEX = cymenex;
        }

        #endregion

        #region Properties

        public string CYMENEX { get { return _CYMENEX; } }

        #endregion
    }
}
