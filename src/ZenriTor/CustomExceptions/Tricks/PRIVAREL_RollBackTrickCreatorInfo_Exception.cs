/*
 * Exception in the tricks family with no fields; an optional inner exception, null by default,
 * goes straight to the base constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackTrickCreatorInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackTrickCreatorInfo_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
