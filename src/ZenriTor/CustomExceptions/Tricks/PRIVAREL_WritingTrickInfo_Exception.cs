/*
 * Tricks exception with no data of its own; an optional inner exception, null by default, is
 * handed to the base constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_WritingTrickInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        public PRIVAREL_WritingTrickInfo_Exception(Exception innerException = null) : base(innerException)
        {
        }
    }
}
