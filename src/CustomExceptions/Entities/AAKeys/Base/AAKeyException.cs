/*
 * Shared base of the AAKey exceptions. It derives from EntityException and passes the inner
 * exception on.
 */
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.AAKeys.Base
{
    public class AAKeyException : EntityException
    {
        #region Constructors

        public AAKeyException(global::System.Exception innerException)
            : base(innerException)
        {
        }

        #endregion
    }
}
