/*
 * Exception in the tricks family recording one PRIVAREL_TricksAndMacros value, exposed read-only
 * through TrickCodes; its optional inner exception, null when omitted, is handed to the
 * PRIVAREL_Tricks_BaseException constructor so the underlying cause can travel with it.
 */
using ZenriTor.CustomExceptions.Tricks.Base;
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions.Tricks
{
    public class PRIVAREL_AddingTrickInfo_Exception : PRIVAREL_Tricks_BaseException
    {
        private PRIVAREL_TricksAndMacros _TrickCode;

        public PRIVAREL_AddingTrickInfo_Exception(PRIVAREL_TricksAndMacros trickCode, Exception innerException = null) : base(innerException)
        {
            _TrickCode = trickCode;
        }

        public PRIVAREL_TricksAndMacros TrickCodes
        {
            get { return _TrickCode; }
        }
    }
}
