/*
 * Exception deriving from the tricks base that records nothing itself and forwards an optional
 * inner exception, null unless given, upward.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackTrickTargetInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackTrickTargetInfo_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
