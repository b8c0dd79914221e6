/*
 * Tricks-family exception that stores nothing itself and hands an optional inner exception,
 * default null, to the base.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ApplyTrickCompression_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ApplyTrickCompression_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
