/*
 * Tricks exception holding no data; it hands its optional inner exception, null if omitted, to the
 * base constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackTrickDes_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackTrickDes_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
