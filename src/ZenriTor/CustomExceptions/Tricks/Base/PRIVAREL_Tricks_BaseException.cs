using System;

namespace ZenriTor.CustomExceptions.Tricks.Base
{
    /// <summary>
    /// Base of the exceptions raised while applying, rolling back or reading a trick. The cause is
    /// an optional inner exception.
    /// </summary>
    public class PRIVAREL_Tricks_BaseException : Exception
    {
        public PRIVAREL_Tricks_BaseException(Exception innerException = null) : base(null, innerException)
        {
        }
    }
}
