/*
 * Exception deriving from the tricks base with no fields; its optional inner exception, default
 * null, is forwarded upward.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ApplyTrickTargetInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ApplyTrickTargetInfo_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
