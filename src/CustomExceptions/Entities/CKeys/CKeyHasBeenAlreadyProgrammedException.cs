using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a CKEY can not be disabled since has been already programmed
    /// </summary>
    public class CKeyHasBeenAlreadyProgrammedException : CKeysException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public CKeyHasBeenAlreadyProgrammedException(Exception innerException = null)
            : base(innerException)
        { }
        #endregion
    }
}
