/*
 * Tricks-family exception with no fields of its own; the constructor forwards an optional inner
 * exception, which defaults to null.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackTrickASCIIChange_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackTrickASCIIChange_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
