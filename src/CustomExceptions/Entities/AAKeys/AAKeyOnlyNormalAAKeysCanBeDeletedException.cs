/*
 * AAKey exception with no fields of its own. It only passes an optional inner exception to
 * AAKeyException and inherits that hierarchy's ToString.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class AAKeyOnlyNormalAAKeysCanBeDeletedException : AAKeyException
    {
        #region Constructors

        public AAKeyOnlyNormalAAKeysCanBeDeletedException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion // Constructors
    }
}
