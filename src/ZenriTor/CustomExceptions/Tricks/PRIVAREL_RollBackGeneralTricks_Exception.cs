/*
 * Tricks exception adding no members; its optional inner exception, null by default, is passed to
 * the base class.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_RollBackGeneralTricks_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_RollBackGeneralTricks_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
