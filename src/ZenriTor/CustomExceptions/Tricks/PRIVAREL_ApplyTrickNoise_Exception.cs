/*
 * Tricks-family exception carrying no data, passing an optional inner exception, null when
 * omitted, to its base class.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ApplyTrickNoise_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ApplyTrickNoise_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
