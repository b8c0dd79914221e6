/*
 * Tricks-family exception adding nothing, passing an optional inner exception, defaulting to null,
 * to its base class.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackTrickNoise_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackTrickNoise_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
