/*
 * Tricks exception adding no data; its optional inner exception, null by default, goes to the base
 * constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ApplyGeneralTricks_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ApplyGeneralTricks_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
