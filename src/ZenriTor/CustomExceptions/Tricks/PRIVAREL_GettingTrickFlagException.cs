/*
 * Tricks exception recording a byte trick ID, so values range from 0 to 255, exposed read-only;
 * its optional inner exception, null by default, is handed to the base constructor.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_GettingTrickFlagException : PRIVAREL_Tricks_BaseException
    {
        private byte _TrickID;

        public PRIVAREL_GettingTrickFlagException(byte trickID, Exception innerException = null) : base(innerException)
        {
            _TrickID = trickID;
        }

        public byte TrickID
        {
            get { return _TrickID; }
        }
    }
}
