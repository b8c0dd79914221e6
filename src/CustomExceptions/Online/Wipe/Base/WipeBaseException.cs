/*
 * Base for wipe exceptions. Its only constructor wraps an inner exception and hands it to
 * OnlineException.
 */
using CustomExceptions.Online.Base;
using System;

namespace CustomExceptions.Online.Wipe.Base
{
    public class WipeBaseException : OnlineException
    {
        #region Constructors

        public WipeBaseException(Exception innerException) : base(innerException)
        {
        }

        #endregion
    }
}
