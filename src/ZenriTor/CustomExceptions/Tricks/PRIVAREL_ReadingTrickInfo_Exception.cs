/*
 * Exception in the tricks family that holds nothing itself, passing an optional inner exception,
 * null if omitted, upward.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ReadingTrickInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ReadingTrickInfo_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
