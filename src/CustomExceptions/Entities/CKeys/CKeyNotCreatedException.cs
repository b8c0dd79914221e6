using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a CKEY can not be created
    /// </summary>
    public class CKeyNotCreatedException : CKeysException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public CKeyNotCreatedException(Exception innerException = null) : base(innerException)
        { }
        #endregion
    }
}
