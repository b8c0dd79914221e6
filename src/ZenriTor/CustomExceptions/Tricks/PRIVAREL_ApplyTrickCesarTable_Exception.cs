/*
 * Tricks exception with no data of its own; it passes its optional inner exception, null if
 * omitted, upward.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_ApplyTrickCesarTable_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_ApplyTrickCesarTable_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
