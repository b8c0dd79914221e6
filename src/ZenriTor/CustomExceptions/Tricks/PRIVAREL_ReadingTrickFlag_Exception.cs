/*
 * Tricks-family exception with no data; it forwards an optional inner exception, defaulting to
 * null, to the base constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ReadingTrickFlag_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ReadingTrickFlag_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
