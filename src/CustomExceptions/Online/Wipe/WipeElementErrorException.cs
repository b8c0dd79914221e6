/*
 * Wipe exception that only forwards an optional inner exception to WipeBaseException.
 */
using CustomExceptions.Online.Wipe.Base;
using System;

namespace CustomExceptions.Online.Wipe
{
    public class WipeElementErrorException : WipeBaseException
    {
        public WipeElementErrorException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
