/*
 * Carries a caught exception as InnerException while its own message stays empty.
 */
using System;

namespace CustomExceptions.MagneticCard.Base
{
    public class MagneticCardBaseException : Exception
    {
        public MagneticCardBaseException(Exception innerException) : base("", innerException)
        { }
    }
}
