using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a CKEY can not be exported since has been already exported
    /// </summary>
    public class CKeyHasBeenAlreadyExportedException : CKeysException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public CKeyHasBeenAlreadyExportedException(Exception innerException = null)
            : base(innerException)
        { }
        #endregion
    }
}
