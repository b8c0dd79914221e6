using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when an attempt to delete a (non-normal) c-key has been detected
    /// </summary>
    public class OnlyNormalCKeysCanBeDeletedException : CKeysException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public OnlyNormalCKeysCanBeDeletedException(Exception innerException = null)
            : base(innerException)
        { }
        #endregion
    }
}
