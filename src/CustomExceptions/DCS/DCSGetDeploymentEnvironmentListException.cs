/*
 * DCS exception for a failed request for the deployment environment list. It uses error code 0
 * unless a code is supplied, and both constructors pass the inner exception on to
 * DCSBaseException.
 */
using CustomExceptions.DCS.Base;

namespace CustomExceptions.DCS
{
    public class DCSGetDeploymentEnvironmentListException : DCSBaseException
    {
        #region Constructors

        public DCSGetDeploymentEnvironmentListException(System.Exception innerException = null)
            : base(0, innerException)
        {
        }

        public DCSGetDeploymentEnvironmentListException(int errorCode, System.Exception innerException = null)
            : base(errorCode, innerException)
        {
        }

        #endregion // Constructors
    }
}
